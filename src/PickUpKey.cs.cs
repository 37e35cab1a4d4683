/*
 * Once used, removes punch, plays snd, sets HaveKey on SwitchObject(Clone) and destroys itself, so
 * this runs only once.
 */
using System;
using UnityEngine;

 [Serializable]
public class PickUpKey : MonoBehaviour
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
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveKey = true;
		Destroy(gameObject);
	}
	}
}
