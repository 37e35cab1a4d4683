/*
 * Uses the same random test as FLICKERTEST to toggle L1 on or off, playing a sound on each toggle.
 */
using UnityEngine;

[System.Serializable]
public class LightFlicker : MonoBehaviour {


public float flickerspeed;
public GameObject L1;
public float dummy;


/// <summary>
/// With flickerspeed 100, a toggle happens when Random.value minus deltaTime lands in [0.005,
/// 0.015).
/// </summary>
public LightFlicker(){flickerspeed=100;}

	public virtual void Start () {
	
	
	}
	
	
	public virtual void Update () {
	
		dummy = Random.value-Time.deltaTime;
		
		
		
		dummy=dummy*flickerspeed;
		
		if(Mathf.Round(dummy)==1)
		{
		
		if(L1.active==true)
		L1.active =false;
		
		else
		L1.active =true;
		
		
		
		audio.Play();
		}
	}
	
	
	
	
	
	
	public virtual void Main (){}
	}
