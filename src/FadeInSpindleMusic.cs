/*
 * Once iamplaying is true, raises the volume by deltaTime/40 each frame up to a cap of 0.55. Going
 * from silence to the cap takes about 22 seconds.
 */
using UnityEngine;

[System.Serializable]
public class FadeInSpindleMusic : MonoBehaviour {

public bool iamplaying;

	
	public virtual void Start () {
	}
	
	public virtual void Update () {
	
	
	if(iamplaying==true)
	{
	audio.volume = audio.volume+Time.deltaTime / 40;
	
	
		if(!(audio.volume<=.55f))
		audio.volume = .55f;
	}
	
	
	}
	
	
	
	
public virtual void Main (){}
}
