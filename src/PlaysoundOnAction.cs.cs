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
	if(((BasicUseObject)GetComponent(typeof(BasicUseObject))).act==true)
	{
		audio.Play();
		((BasicUseObject)GetComponent(typeof(BasicUseObject))).act=false;
	}
	}
}
