/*
 * Accumulates frame time and, once it exceeds tim, turns on ob's DisplayText and sets
 * UseButton.state to 2.
 */
using UnityEngine;

[System.Serializable]
public class TextTrigger : MonoBehaviour {

// Use this for initialization
public virtual void Start(){
}
public virtual void Update(){
	i += Time.deltaTime;
	if (i > tim && !activated) {
		ob.GetComponent<DisplayText>().act = true;
		UseButton.state = 2;
		// Latching this stops the trigger from firing again on later frames while i keeps growing.
		activated = true;
	}
}
public GameObject ob;
public float tim;
public bool doIPlay = true;
public float i ;
public bool activated;

public virtual void Main(){
}
}
