/*
 * On frames where a random value, minus deltaTime and scaled by spawnspeed, rounds to 1, spawns
 * parts at a random point within a cube extending range on each side of this object.
 */
using System;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
using UnityEngine;

 [Serializable]
public class SpawnSpaceParticles : MonoBehaviour
{
	public float dummy;

	public float spawnspeed;

	public float range;

	public GameObject parts;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		dummy = Random.value - Time.deltaTime;
		dummy = dummy * spawnspeed;
		if (Mathf.Round(dummy) == 1)
		{
			Instantiate(parts, new Vector3(transform.position.x - range + Random.Range(0f, range * 2), transform.position.y - range + Random.Range(0f, range * 2), transform.position.z - range + Random.Range(0f, range * 2)), Quaternion.identity);
		}
	}
}
