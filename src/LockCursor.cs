/*
 * Locks the mouse cursor once, when this component starts. Nothing here unlocks it.
 */
using UnityEngine;

[System.Serializable]
public class LockCursor : MonoBehaviour {

	
	
	public virtual void Start () {
		Screen.lockCursor = true;
	
	
	}
	
	
	public virtual void Update () {
	
	
	
	}
	
	
	
	
	
	
	
	public virtual void Main (){}
	}
