/*
 * Sets the terrain's waving grass strength to 2 once at start.
 */
using System;
using UnityEngine;

 [Serializable]
public class SetWind : MonoBehaviour
{
	public Terrain ter;

	public virtual void Start()
	{
		ter.terrainData.wavingGrassStrength = 2;
	}
	
	public virtual void Update()
	{
	}
}
