/*
 * The collider is enabled only while the gun is drawn. Any collision then requests a holster, so
 * the gun lowers on contact.
 */
using UnityEngine;

[System.Serializable]
public class LowerGun : MonoBehaviour {

	
	
	public virtual void Start () {
	}
	
	
	public virtual void Update () {
	 
	
	
		if(GunHolster.holstered==false)
		collider.enabled = true;
		
		else
		collider.enabled= false;
	
	
	
	}
	
	
	
	
	public virtual void OnCollisionEnter(Collision col){
		if(GunHolster.holstered==false)
		GunHolster.playanimation =true;
	
	}	
	
	
	
	
	
	
	public virtual void Main (){}
	}
