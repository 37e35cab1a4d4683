/*
 * Toggles a drawer when its BasicUseObject's act flag is set. It plays a sound and the matching
 * animation, clears act so it toggles only once, and swaps the prompt between open and close.
 */
using UnityEngine;

[System.Serializable]
public class AnimateDrawer : MonoBehaviour
{
public bool open = false;

public void Start ()
{

}

public void Update ()
{
	if (this.GetComponent<BasicUseObject>().act == true)
	{
	GetComponent<AudioSource>().Play();
		if (!open)
		{
		GetComponent<Animation>().Play("DrawerOpen");
		GetComponent<BasicUseObject>().act = false;
		open = true;
		GetComponent<BasicUseObject>().nam = "CLOSE DRAWER";
		}
		else
		{
		GetComponent<Animation>().Play("DrawerClose");
		GetComponent<BasicUseObject>().act = false;
		open = false;
		GetComponent<BasicUseObject>().nam = "OPEN DRAWER";
		}
	}
}
}
