/*
 * Spins the object around the world up axis at 4 degrees per second.
 */
using System;
using UnityEngine;

 [Serializable]
public class RotateOverTime : MonoBehaviour
{
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		transform.Rotate(Vector3.up * Time.deltaTime * 4, Space.World);
	}
}
