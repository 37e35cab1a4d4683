/*
 * After tim seconds, shows ob's text unless FirstTimeCellar is true, in which case ob2's text is
 * shown; either way UseButton.state becomes 2 and this fires once.
 */
using UnityEngine;
public class TextTriggerSpace : MonoBehaviour
{
	public GameObject ob;
	public GameObject ob2;
	public float tim;
	public bool doIPlay = true;
	public float i = 0;
	public bool activated;
	void Start ()
	{
	}
	void Update ()
	{ 
		i+=Time.deltaTime;
		if (i>tim && activated ==false)
			{
				if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().FirstTimeCellar != true)
				ob.GetComponent<DisplayText>().act = true;
				else
					ob2.GetComponent<DisplayText>().act = true;
				UseButton.state = 2;
				activated = true;
			}
	}
}
