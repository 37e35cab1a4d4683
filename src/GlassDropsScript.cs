using UnityEngine;

[System.Serializable]
public class GlassDropsScript : MonoBehaviour {

	
	
	
	
	public virtual void Start () {
		
		
	}
	
	
	public virtual void Update () {
	
	
	// Checked every frame, so emission follows safe at once: 0 while safe, 50 otherwise.
	if(((SwitchingObjectScript)(GameObject.Find("SwitchObject(Clone)").GetComponent(typeof(SwitchingObjectScript)))).safe==true)
	particleSystem.emissionRate=0;
	
	else
	particleSystem.emissionRate= 50;
	
	}
	
	
	
	
	
	
	
	public virtual void Main (){}
	}
