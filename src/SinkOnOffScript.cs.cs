/*
 * Runs the particle emission and sound while BasicUseObject.act is true and stops both on every
 * frame it is false. isplaying keeps the clip from restarting each frame.
 */
using System;
using UnityEngine;

 [Serializable]
public class SinkOnOffScript : MonoBehaviour
{
	public GameObject partsys;

	public bool isplaying;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if(GetComponent<BasicUseObject>().act == true)
	{
		if(isplaying == false)
		{
			partsys.particleSystem.emissionRate=20;
			partsys.audio.Play();
			isplaying = true;
		}
	}
	else
	{
		partsys.particleSystem.emissionRate=0;
		partsys.audio.Stop();
			isplaying = false;
	}
	}
}
