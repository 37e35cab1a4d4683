/*
 * Counts seconds in i while the shared switch object reports no menu open. After tim seconds it
 * fires one of two DisplayTextBadFinal texts, picked by FirstTimeStars, and sets UseButton.state
 * to 2.
 */
using UnityEngine;

[System.Serializable]
public class BadEndTextTrigger : MonoBehaviour
{
public GameObject ob;
public GameObject ob2;
public float tim;

public bool doIPlay = true;
public float i = 0;
public bool activated = false;

public void Start () {

}

public void Update () {

if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive == false)
{
// Time only accumulates while the menu is closed, so time spent in the menu delays the trigger.
i += Time.deltaTime;
if (i > tim)
	if (activated == false)
	{
	if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().FirstTimeStars == true)
	ob.GetComponent<DisplayTextBadFinal>().act = true;
	else
	ob2.GetComponent<DisplayTextBadFinal>().act = true;
	UseButton.state = 2;
	// activated stops the text from being fired again on later frames.
	activated = true;
	}
}
}
}
