/*
 * playanimation is a one-shot request that other scripts set. Each request flips holstered and
 * plays GunDown or GunUp to match. Both flags are static, so every script shares them.
 */
using UnityEngine;

[System.Serializable]
public class GunHolster : MonoBehaviour {

public static bool holstered;
public static bool playanimation;
	
	
	public virtual void Start () {	
	}
	
	
	public virtual void Update () {
	
	
		if(playanimation == true){
			if(holstered==false){
			animation.Play ("GunDown");
			holstered =true;	
			}
			
			else{
			animation.Play ("GunUp");
			holstered = false;
			}
			
			// Clearing the request means one request causes exactly one toggle.
			playanimation = false;
		
		}
	
	
	}
	
	
	
	
	
	
	public virtual void Main (){}
	}
