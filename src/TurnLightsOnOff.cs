/*
 * Toggles sys between active and inactive and plays a sound whenever the attached BasicUseObject's
 * act flag is raised, clearing the flag so one use gives one toggle.
 */
using UnityEngine;
public class TurnLightsOnOff : MonoBehaviour
{
	public GameObject sys;
	void Awake ()
	{
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().TunnelLightsTurnOnAutomatically == true)
			GetComponent<BasicUseObject>().act = false;
	}
	void Start ()
	{
	}
	void Update ()
	{ 
		if (GetComponent<BasicUseObject>().act == true)
		{
			if (sys.active == true)
				sys.active = false;
			else
				sys.active = true;
			
			GetComponent<BasicUseObject>().act = false;
			audio.Play();
		}
	}
}
