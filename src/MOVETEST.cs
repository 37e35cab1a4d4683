/*
 * Moves this object along world z at 10 units per second, using deltaTime so speed does not depend
 * on frame rate.
 */
using UnityEngine;

[System.Serializable]
public class MOVETEST : MonoBehaviour {

	
	
	public virtual void Start () {
	
	
	}
	
	
	
	
	public virtual void Update () {
	
    	float newZ = transform.position.z+Time.deltaTime*10;
	Vector3 pos = transform.position;
	pos.z = newZ;
	transform.position = pos;
		

	}

	
	
	
	
	
	
	
	public virtual void Main (){}
	}
