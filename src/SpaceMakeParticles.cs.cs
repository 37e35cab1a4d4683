/*
 * Starts its audio and particle system once when the object starts.
 */
using System;
using UnityEngine;

 [Serializable]
public class SpaceMakeParticles : MonoBehaviour
{
	public virtual void Start()
	{
		audio.Play();
		particleSystem.Play();
	}
	
	public virtual void Update()
	{
	}
}
