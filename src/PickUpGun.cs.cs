/*
 * Once its BasicUseObject is used, it plays the pickup sound and music, flags snd's fade script as
 * playing, and shows ob's text. It also sets UseButton.state to 2, grants HaveGun, makes aiguy's
 * AI chase, and destroys itself.
 */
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
	if(GetComponent<BasicUseObject>().act == true)
	{
		snd.audio.Play();
		mus.audio.Play();
		snd.GetComponent<FadeInSpindleMusic>().iamplaying = true;
		ob.GetComponent<DisplayText>().act = true;
		UseButton.state = 2;
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveGun = true;
		aiguy.GetComponent<AI>().chase = true;
		Destroy(gameObject);
	}
	}
}
