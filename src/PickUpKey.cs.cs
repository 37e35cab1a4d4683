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
	// The sound plays on snd, not here. Destroying this object records the key only once.
	if(((BasicUseObject)GetComponent(typeof(BasicUseObject))).act == true)
	{
		Destroy(punch);
		snd.audio.Play();
		((SwitchingObjectScript)GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript))).HaveKey = true;
		Destroy(gameObject);
	}
	}
}
