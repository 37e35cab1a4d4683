/*
 * Sets safe on SwitchObject(Clone) while the Player-tagged collider is inside this trigger and
 * clears it on exit.
 */
using System;
using UnityEngine;

 [Serializable]
public class SafeObjectScript : MonoBehaviour
{
	public GameObject ob;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter( Collider other )
	{
		if(other.tag=="Player")
		{
			// The poison intro text and UseButton.state 2 happen only on the first entry, because
			// DonePoisonIntro is then left true.
			if(GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().DonePoisonIntro==false)
			{
				ob.GetComponent<DisplayText>().act = true;
				UseButton.state = 2;
				GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().DonePoisonIntro = true;
			}
			GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().safe = true;
		}
	}

	public virtual void OnTriggerExit( Collider other )
	{
	if(other.tag=="Player")
	{
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().safe = false;
	}
	}
}
