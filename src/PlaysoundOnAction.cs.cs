/*
 * Plays its sound whenever BasicUseObject.act is set, then clears act for the next use.
 */
using System;
using UnityEngine;

 [Serializable]
public class PlaysoundOnAction : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if(GetComponent<BasicUseObject>().act==true)
	{
		audio.Play();
		GetComponent<BasicUseObject>().act=false;
	}
	}
}
