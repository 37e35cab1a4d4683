/*
 * Requests a holster toggle from GunHolster each time the "holster" button is pressed.
 */
using UnityEngine;

[System.Serializable]
public class GunHolsterKey : MonoBehaviour {

	
	
	
	public virtual void Start () {
	}
	
	
	
	public virtual void Update () {
	
	
		if(Input.GetButtonDown("holster"))
		GunHolster.playanimation = true;
	
	
	}

	
	
	
	
	
	
	
	public virtual void Main (){}
	}
