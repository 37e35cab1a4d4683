/*
 * Plays its sound when a collider enters and ignores further entries while it plays. When the clip
 * ends, it clears plying and, if destroyme is true (the default), removes itself.
 */
using System;
using UnityEngine;

 [Serializable]
public class PlaySoundOnTrigger : MonoBehaviour
{
	public PlaySoundOnTrigger()
	{
		destroyme = true;
	}

	public bool destroyme;

	public bool plying;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if((plying==true)&&(!audio.isPlaying))
	{
		plying=false;
		if(destroyme==true)
		{
			Destroy(gameObject);
		}
	}
	}

	public virtual void OnTriggerEnter( Collider other )
	{
	if(!plying)
	{
		audio.Play();
		plying=true;
	}
	}
}
