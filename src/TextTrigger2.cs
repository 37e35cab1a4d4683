/*
 * Counts time only while the menu is closed and, once it passes tim, shows the linked DisplayText
 * and sets UseButton.state to 2, a single time.
 */
using UnityEngine;
public class TextTrigger2 : MonoBehaviour
{
	public GameObject ob;
	public float tim;
	public bool doIPlay = true;
	public float i = 0;
	public bool activated;
	void Start ()
	{
	}
	void Update ()
	{ 
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive !=true) 
		{
			i+=Time.deltaTime;
			if (i>tim && activated ==false)
				{
					ob.GetComponent<DisplayText>().act = true;
					UseButton.state = 2;
					activated = true;
				}
		}
	}
}
