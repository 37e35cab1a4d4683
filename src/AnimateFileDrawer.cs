/*
 * Same toggle as the plain drawer, using the "FileOpen" and "FileClose" animations. Clearing act
 * after each toggle stops it from repeating every frame.
 */
using UnityEngine;

[System.Serializable]
public class AnimateFileDrawer : MonoBehaviour
{
public bool open = false;

public void Start () {

}

public void Update () {
	if (this.GetComponent<BasicUseObject>().act == true)
	{
	GetComponent<AudioSource>().Play();
		if (!open)
		{
		GetComponent<Animation>().Play("FileOpen");
		GetComponent<BasicUseObject>().act = false;
		open = true;
		GetComponent<BasicUseObject>().nam = "CLOSE DRAWER";
		}
		else
		{
		GetComponent<Animation>().Play("FileClose");
		GetComponent<BasicUseObject>().act = false;
		open = false;
		GetComponent<BasicUseObject>().nam = "OPEN DRAWER";
		}
	}
}
}
