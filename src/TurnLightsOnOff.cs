using UnityEngine;
public class TurnLightsOnOff : MonoBehaviour
{
	public GameObject sys;
	void Awake ()
	{
		bool iAmN = true;
		// When the tunnel lights turn on automatically, act starts cleared.
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().TunnelLightsTurnOnAutomatically == iAmN)
			GetComponent<BasicUseObject>().act = false;
	}
	void Start ()
	{
	}
	void Update ()
	{ 
		bool unf = true;
		if (GetComponent<BasicUseObject>().act == unf)
		{
			if (sys.active == unf)
				sys.active = false;
			else
				sys.active = true;
			
			// Clearing act makes one use press toggle sys exactly once.
			GetComponent<BasicUseObject>().act = false;
			audio.Play();
		}
	}
}
