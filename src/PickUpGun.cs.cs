using System;
using UnityEngine;

 [Serializable]
public class PickUpGun : MonoBehaviour
{
	public GameObject snd;

	public GameObject mus;

	public GameObject ob;

	public GameObject backmus;

	public GameObject aiguy;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	// One use plays the sound and music, shows the text, records the gun and sets aiguy chasing;
	// destroying this object keeps it from repeating.
	if(((BasicUseObject)GetComponent(typeof(BasicUseObject))).act == true)
	{
		snd.audio.Play();
		mus.audio.Play();
		((FadeInSpindleMusic)snd.GetComponent(typeof(FadeInSpindleMusic))).iamplaying = true;
		((DisplayText)ob.GetComponent(typeof(DisplayText))).act = true;
		UseButton.state = 2;
		((SwitchingObjectScript)GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript))).HaveGun = true;
		((AI)aiguy.GetComponent(typeof(AI))).chase = true;
		Destroy(gameObject);
	}
	}
}
