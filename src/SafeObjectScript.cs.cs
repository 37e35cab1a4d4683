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
		// Only the player counts. The first entry also shows the poison intro once, guarded by
		// DonePoisonIntro; every entry sets safe.
		if(other.tag=="Player")
		{
			if(((SwitchingObjectScript)GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript))).DonePoisonIntro==false)
			{
				((DisplayText)ob.GetComponent(typeof(DisplayText))).act = true;
				UseButton.state = 2;
				((SwitchingObjectScript)GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript))).DonePoisonIntro = true;
			}
			((SwitchingObjectScript)GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript))).safe = true;
		}
	}

	public virtual void OnTriggerExit( Collider other )
	{
	// When the player leaves, safe is cleared.
	if(other.tag=="Player")
	{
		((SwitchingObjectScript)GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript))).safe = false;
	}
	}
}
