/*
 * When its BasicUseObject is used, plays snd, sets HaveMap on SwitchObject(Clone) and destroys
 * this object.
 */
using System;
using UnityEngine;

 [Serializable]
public class PickUpMap : MonoBehaviour
{
	public GameObject snd;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if(GetComponent<BasicUseObject>().act == true)
	{
		snd.audio.Play();
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveMap = true;
		Destroy(gameObject);
	}
	}
}
