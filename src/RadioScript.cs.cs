/*
 * Starts its audio the first time BasicUseObject.act is true; isplaying then blocks any restart.
 */
using System;
using UnityEngine;

 [Serializable]
public class RadioScript : MonoBehaviour
{
	public bool isplaying;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if((GetComponent<BasicUseObject>().act==true)&&(isplaying==false))
	{
		audio.Play();
		isplaying = true;
	}
	}
}
