using UnityEngine;

[System.Serializable]
public class RunButton : MonoBehaviour {

public bool running;

	public virtual void Start () {
	}
	
	public virtual void Update () {
	
		// running follows the "run" button, true only while it is held.
		running = Input.GetButton("run");
	
	}
}
