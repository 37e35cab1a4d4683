/*
 * Quits the application when Escape is pressed.
 */
using UnityEngine;

[System.Serializable]
public class FinalEsc : MonoBehaviour {

	public virtual void Start () {
	}
	
	public virtual void Update () {
	
	
		if(Input.GetKeyDown(KeyCode.Escape))
		Application.Quit();
	
	
	}
	
	
	
	
public virtual void Main (){}
}
