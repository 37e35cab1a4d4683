/*
 * Starts its audio at zero volume. Each frame it sets the volume to maxvolume minus the player's
 * distance divided by the source's maxDistance, and prints that distance.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

 [RequireComponent(typeof(AudioSource))]
 [Serializable]
public class SoundBasedOnDistance : MonoBehaviour
{
	public SoundBasedOnDistance()
	{
		maxvolume = 1;
	}

	public float maxvolume;

	public float dist;

	public GameObject plr;

	public virtual void Start()
	{
		audio.volume = 0;
		audio.Play();
	}
	
	public virtual void Update()
	{
		plr = GameObject.Find("Player");
		if (plr != null)
		{
			dist = Vector3.Distance(plr.transform.position, gameObject.transform.position);
		}
		// For example, maxvolume 1, dist 25 and maxDistance 100 give a volume of 0.75.
		audio.volume = maxvolume - (dist / audio.maxDistance);
		print(RuntimeServices.op_Addition("Distance to other: ", dist));
	}
}
