/*
 * While the BasicSwitchScript on this object reports act, sets TunnelLightsTurnOnAutomatically on
 * the switching object. Nothing here ever clears it.
 */
using UnityEngine;

[System.Serializable]
public class HatchToChapelSetLightsToOn : MonoBehaviour {

	
	
	public virtual void Start () {
	
	
	}
	
	
	public virtual void Update () {
	
	if(GetComponent<BasicSwitchScript>().act==true)
	GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().TunnelLightsTurnOnAutomatically = true;
	
	}
	
	
	
	
	
	
	
	public virtual void Main (){}
	}
