using UnityEngine;

[System.Serializable]
public class HatchToChapelSetLightsToOn : MonoBehaviour {

	
	
	public virtual void Start () {
	
	
	}
	
	
	public virtual void Update () {
	
	// While the switch is active, this keeps the flag true. This script only ever sets it to true.
	if(((BasicSwitchScript)(GetComponent(typeof(BasicSwitchScript)))).act==true)
	((SwitchingObjectScript)(GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript)))).TunnelLightsTurnOnAutomatically = true;
	
	}
	
	
	
	
	
	
	
	public virtual void Main (){}
	}
