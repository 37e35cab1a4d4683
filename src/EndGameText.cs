/*
 * Waits for this object's audio to start, then loads goodendscene once it stops. hasplayed
 * prevents the load from firing before playback has begun.
 */
using UnityEngine;

[System.Serializable]
public class EndGameText : MonoBehaviour {

public bool hasplayed;
public float timer;







	public virtual void Start () {
	}
	
	public virtual void Update () {
	
		if(!audio.isPlaying && hasplayed==true)
		{
		Application.LoadLevel("goodendscene");
		}
		
		
		// Because this is set after the check, the scene loads at least one frame after playback
		// was first seen.
		if(audio.isPlaying==true)
		hasplayed=true;
	
	}
	
	
	
	
public virtual void Main (){}
}
