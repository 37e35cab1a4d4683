/*
 * When its BasicUseObject is used, removes punch, plays snd, sets HaveCrowbar on
 * SwitchObject(Clone) and destroys this pickup.
 */
using System;
using UnityEngine;

 [Serializable]
public class PickUpCrowbar : MonoBehaviour
{
	public GameObject punch;

	public GameObject snd;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if(GetComponent<BasicUseObject>().act == true)
	{
		Destroy(punch);
		snd.audio.Play();
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveCrowbar = true;
		Destroy(gameObject);
	}
	}
}
