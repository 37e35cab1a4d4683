/*
 * While the gun is not holstered, each press of "use" plays the fire animation, sets
 * MyMouseLook.recoil to 2, sets the flash timer to 0.025 and enables the muzzle-flash renderer.
 */
using UnityEngine;

[System.Serializable]
public class GunFire : MonoBehaviour {

public Camera cam;

public Renderer flash;
	
	
	public virtual void Start () {	
	}
	
	
	public virtual void Update () {
	
	
	
	
	
		if(GunHolster.holstered==false){
			if(Input.GetButtonDown("use"))
				{
				animation.Play ("FireGunAn");
				
					MyMouseLook.recoil = 2;
					TimeFlash.flashtimer= 0.025f;
					flash.enabled = true;
			
			}
		
			
		}
	
	
	}
	
	
	
	
	
	
	public virtual void Main (){}
	}
