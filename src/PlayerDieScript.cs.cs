/*
 * Once played is true and its audio has stopped, loads the snowscene level.
 */
using System;
using UnityEngine;

 [Serializable]
public class PlayerDieScript : MonoBehaviour
{
	public bool played;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if((played==true)&&(!audio.isPlaying))
	{
		Application.LoadLevel("snowscene");
	}
	}
}
