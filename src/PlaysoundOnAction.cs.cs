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
		bool a = true;
	bool ad = false;
	if(((BasicUseObject)GetComponent(typeof(BasicUseObject))).act==a)
	{
		audio.Play();
		((BasicUseObject)GetComponent(typeof(BasicUseObject))).act=ad;
	}
	}
}
