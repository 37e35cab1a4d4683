/*
 * Loads rogernotescene once played is true and this object's audio is not playing. played must be
 * set by other code or in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class EndTeleportScript : MonoBehaviour {

public bool played;



	public virtual void Start () {
	}
	
	public virtual void Update () {
	
	
	if(!audio.isPlaying && played==true)
	
		{
		Application.LoadLevel("rogernotescene");
		}
	
	
	
	}
	
	
	
	
public virtual void Main (){}
}
