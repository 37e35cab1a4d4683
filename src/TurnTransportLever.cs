/*
 * Runs a six-button combination lever. Using the lever plays its animation and sound. AniHasEnded
 * then compares the ButtonOnOff pattern with five fixed combinations and opens the matching
 * portal. A match plays both portal sounds and sets alreadyactive, which blocks further pulls.
 * Nothing opens while TimeForLooping is set.
 */
using UnityEngine;
public class TurnTransportLever : MonoBehaviour
{
	public GameObject Button1;
	public GameObject Button2;
	public GameObject Button3;
	public GameObject Button4;
	public GameObject Button5;
	public GameObject Button6;
	public GameObject FarmPortal;
	public GameObject PoisonPortal;
	public GameObject CellarPortal;
	public GameObject SpacePortal;
	public GameObject RachaelPortal;
	public GameObject PortalSound;
	public GameObject PortalSound2;
	/// <summary>
	/// Set once any portal opens; while true, Update ignores the use flag.
	/// </summary>
	public bool alreadyactive;
	/// <summary>
	/// Hides the portals so that only a later match makes one visible.
	/// </summary>
	void Start ()
	{
		FarmPortal.active = false;
		PoisonPortal.active = false;
		CellarPortal.active = false;
		FarmPortal.active = false;
		SpacePortal.active = false;
		RachaelPortal.active = false;
	}
	void Update ()
	{
		// act is raised by the use raycast in UseButton; clearing it means one use plays the lever
		// once.
		if (GetComponent<BasicUseObject>().act == true &&alreadyactive != true)
		{
			animation.Play ();
			audio.Play ();
			GetComponent<BasicUseObject>().act = false;
		}
	}
	void AniHasEnded ()
	{
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().TimeForLooping != true)
		{
			// Farm: buttons 2, 4, 5 and 6 on, 1 and 3 off. Each pattern fixes all six buttons, so
			// at most one portal opens per pull.
			if (Button1.GetComponent<ButtonOnOff>().onoff != true && Button2.GetComponent<ButtonOnOff>().onoff == true&& Button3.GetComponent<ButtonOnOff>().onoff != true&& Button4.GetComponent<ButtonOnOff>().onoff == true&& Button5.GetComponent<ButtonOnOff>().onoff == true&& Button6.GetComponent<ButtonOnOff>().onoff == true)
			{
				FarmPortal.active = true;
				PortalSound.audio.Play();
				PortalSound2.audio.Play();
				alreadyactive = true;
			}

			// Poison: buttons 2, 3 and 5 on; 1, 4 and 6 off.
			if (Button1.GetComponent<ButtonOnOff>().onoff != true && Button2.GetComponent<ButtonOnOff>().onoff == true&& Button3.GetComponent<ButtonOnOff>().onoff == true&& Button4.GetComponent<ButtonOnOff>().onoff != true&& Button5.GetComponent<ButtonOnOff>().onoff == true&& Button6.GetComponent<ButtonOnOff>().onoff != true)
			{
				PoisonPortal.active = true;
				PortalSound.audio.Play();
				PortalSound2.audio.Play();
				alreadyactive = true;
			}

			// Cellar: buttons 1, 2 and 5 on; 3, 4 and 6 off.
			if (Button1.GetComponent<ButtonOnOff>().onoff == true&& Button2.GetComponent<ButtonOnOff>().onoff == true&& Button3.GetComponent<ButtonOnOff>().onoff != true&& Button4.GetComponent<ButtonOnOff>().onoff != true&& Button5.GetComponent<ButtonOnOff>().onoff == true&& Button6.GetComponent<ButtonOnOff>().onoff != true)
			{
				CellarPortal.active = true;
				PortalSound.audio.Play();
				PortalSound2.audio.Play();
				alreadyactive = true;
			}

			// Space: buttons 1, 3, 4 and 5 on; 2 and 6 off.
			if (Button1.GetComponent<ButtonOnOff>().onoff == true&& Button2.GetComponent<ButtonOnOff>().onoff != true&& Button3.GetComponent<ButtonOnOff>().onoff == true&& Button4.GetComponent<ButtonOnOff>().onoff == true&& Button5.GetComponent<ButtonOnOff>().onoff == true&& Button6.GetComponent<ButtonOnOff>().onoff != true)
			{
				SpacePortal.active = true;
				PortalSound.audio.Play();
				PortalSound2.audio.Play();
				alreadyactive = true;
			}

			// Rachael: only buttons 1 and 2 on. If no pattern matches, alreadyactive stays false
			// and the lever can be pulled again.
			if (Button1.GetComponent<ButtonOnOff>().onoff == true&& Button2.GetComponent<ButtonOnOff>().onoff == true&& Button3.GetComponent<ButtonOnOff>().onoff != true&& Button4.GetComponent<ButtonOnOff>().onoff != true&& Button5.GetComponent<ButtonOnOff>().onoff != true&& Button6.GetComponent<ButtonOnOff>().onoff != true)
			{
				RachaelPortal.active = true;
				PortalSound.audio.Play();
				PortalSound2.audio.Play();
				alreadyactive = true;
			}
		}
	}
}
