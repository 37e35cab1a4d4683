/*
 * Counts time while the menu is closed. Once i exceeds tim, it shows ob's Roger note text and sets
 * UseButton.state to 2, and activated keeps this from happening again.
 */
using System;
using UnityEngine;

 [Serializable]
public class RogerTextTrigger : MonoBehaviour
{
	public RogerTextTrigger()
	{
		doIPlay = true;
	}

	public GameObject ob;

	public float tim;

	public bool doIPlay;

	public float i;

	public bool activated;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if(GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive==false)
	{
		// Time spent with the menu open is not added.
		i += Time.deltaTime;
		if ((i > tim) && (activated == false))
		{
			ob.GetComponent<DisplayRogerNoteText>().act = true;
			UseButton.state = 2;
			activated = true;
		}
	}
	}
}
