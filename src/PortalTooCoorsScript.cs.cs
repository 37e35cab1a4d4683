/*
 * On use, plays its sound once, and after the sound ends moves the Player object to (changex,
 * changey, changez). It then clears played and act so it can be used again.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

 [Serializable]
public class PortalTooCoorsScript : MonoBehaviour
{
	public string nam;

	public float changex;

	public float changey;

	public float changez;

	public bool played;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if(GetComponent<BasicUseObject>().act == true)
	{
		if(!played)
		{
			audio.Play();
		}
		played = true;
	}
	// played is set in the same frame as Play, so the move waits until the clip has finished.
	if((!audio.isPlaying)&&(played==true))
	{
		// Each axis is written in turn, so the final position equals the three change values
		// exactly.
		Vector3 pos = GameObject.Find("Player").transform.position;
		pos.x = changex;
		GameObject.Find("Player").transform.position = pos;
		pos = GameObject.Find("Player").transform.position;
		pos.y = changey;
		GameObject.Find("Player").transform.position = pos;
		pos = GameObject.Find("Player").transform.position;
		pos.z = changez;
		GameObject.Find("Player").transform.position = pos;
		played = false;
		GetComponent<BasicUseObject>().act = false;
	}
	}
}
