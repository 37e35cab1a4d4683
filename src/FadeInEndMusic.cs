/*
 * Raises this object's audio volume by deltaTime/50 each frame and caps it at 0.184, so going from
 * silence to the cap takes about 9.2 seconds.
 */
using UnityEngine;

[System.Serializable]
public class FadeInEndMusic : MonoBehaviour {

	
	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	
	audio.volume = audio.volume+Time.deltaTime / 50;
	
	
		if(!(audio.volume<=.184f))
		audio.volume = .184f;
	
	
	}
	
	
	
	
public virtual void Main (){}
}
