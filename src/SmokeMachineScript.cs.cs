/*
 * Plays the part particle system on frames where a random value, minus deltaTime and times
 * flickerspeed, rounds to exactly 1.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

 [Serializable]
public class SmokeMachineScript : MonoBehaviour
{
	public float dummy;

	public float flickerspeed;

	public GameObject part;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		dummy = Random.value - Time.deltaTime;
		dummy = dummy * flickerspeed;
		if (Mathf.Round(dummy) == 1)
		{
			part.particleSystem.Play();
		}
	}
}
