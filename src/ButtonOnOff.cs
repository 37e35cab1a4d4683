/*
 * A switch whose light starts off. Each use toggles onoff and the light, plays a click and clears
 * act. Every frame its local z is set to one of two fixed depths to show the pressed or released
 * position.
 */
using UnityEngine;

[System.Serializable]
public class ButtonOnOff : MonoBehaviour
{
public bool onoff;
public GameObject lgt;

public void Start () {
lgt.active = false;
}

public void Update () {
if (this.GetComponent<BasicUseObject>().act == true)
	{
		if (onoff == false)
		{
		onoff = true;
		lgt.active = true;
		}
		else
		{
		onoff = false;
		lgt.active = false;
		}
	GetComponent<AudioSource>().Play();
	GetComponent<BasicUseObject>().act = false;
	}
		
Vector3 pos = transform.localPosition;
if (onoff == false)
{
pos.z = 0.6022186f;
}
else
{
pos.z = 0.4833984f;
}
transform.localPosition = pos;
}
}
