/*
 * Every frame, sets this particle system's emission rate to 0 while SwitchingObjectScript.safe is
 * true and to 50 otherwise.
 */
using UnityEngine;

[System.Serializable]
public class GlassDropsScript : MonoBehaviour {

	
	
	
	
	public virtual void Start () {
		
		
	}
	
	
	public virtual void Update () {
	
	
	if(GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().safe==true)
	particleSystem.emissionRate=0;
	
	else
	particleSystem.emissionRate= 50;
	
	}
	
	
	
	
	
	
	
	public virtual void Main (){}
	}
