/*
 * Toggles a cupboard door whenever its BasicUseObject's act flag is raised. Each toggle plays a
 * sound, runs the open or close animation on the piv object, swaps the prompt text, and moves the
 * door between layer 19 and defaultlayer.
 */
using UnityEngine;

[System.Serializable]
public class AnimateCupboardDoor : MonoBehaviour
{
public bool open = false;
public int defaultlayer;
public GameObject piv;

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
		piv.GetComponent<Animation>().Play("CupboardOpen");
		// Clearing act consumes the use request, so the door toggles once per activation instead
		// of every frame.
		GetComponent<BasicUseObject>().act = false;
		open = true;
		GetComponent<BasicUseObject>().nam = "CLOSE DOOR";
		gameObject.layer = 19;
		}
		else
		{
		piv.GetComponent<Animation>().Play("CupboardClose");
		GetComponent<BasicUseObject>().act = false;
		open = false;
		GetComponent<BasicUseObject>().nam = "OPEN DOOR";
		gameObject.layer = defaultlayer;
		}
	}
}
}
