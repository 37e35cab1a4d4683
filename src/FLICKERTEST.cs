/*
 * Randomly toggles a full-screen texture overlay and plays this object's sound on each toggle.
 */
using UnityEngine;

[System.Serializable]
public class FLICKERTEST : MonoBehaviour {

public bool state = true;

public float flickerspeed;
public float dummy;

public Texture2D btex;



	public virtual void Start () {
	}
	
	public virtual void Update () {
	
		// A toggle happens when the rounded result equals 1, which means dummy is in [0.5, 1.5).
		// With flickerspeed 100, that needs Random.value minus deltaTime to land in [0.005,
		// 0.015).
		dummy = Random.value-Time.deltaTime;
		
		
		
		dummy=dummy*flickerspeed;
		
		if(Mathf.Round(dummy)==1)
		{
		
		if(state==true)
		state =false;
		
		else
		state =true;
		
		audio.Play();
		}
	}
	
	
	
	
	public virtual void OnGUI(){
	
	
	if(state==true){
	GUI.depth=200;
	// Drawn in 1920x1080 units with the GUI matrix left unscaled.
	GUI.DrawTexture(Rect.MinMaxRect(0,0,1920,1080), btex);
	}
		
		
		
		}
		
	
	
	
	
public virtual void Main (){}

}
