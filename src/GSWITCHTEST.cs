/*
 * Every frame, looks up PlayerCam again and assigns tex as the ramp texture of its
 * GrayscaleEffect, replacing whatever cam held before.
 */
using UnityEngine;

[System.Serializable]
public class GSWITCHTEST : MonoBehaviour {

public Texture tex;




public GameObject cam;


	public virtual void Start () {
	
	
	}
	
	
	
	
	public virtual void Update () {

		
		
		cam	= GameObject.Find("PlayerCam");
		
		cam.GetComponent<GrayscaleEffect>().textureRamp = tex;
	
	}

	
	
	
	
	
	
	
	public virtual void Main (){}
	}
