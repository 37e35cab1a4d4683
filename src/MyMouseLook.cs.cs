/*
 * Turns mouse motion into smoothed look rotation: it yaws this object and pitches cam, but only
 * while neither UseButton's invactive nor SwitchObject(Clone)'s menuactive flag is set.
 * Sensitivity and inversion are read from MainMenu every frame, and the static recoil value is
 * subtracted from pitch and then decays.
 */
using System;
using UnityEngine;

 [Serializable]
public class MyMouseLook : MonoBehaviour
{

	public MyMouseLook()
	{
		currentYRotation2 = 4;
	}

	public float yRotation;

	public float xRotation;

	public float currentYRotation;

	public float currentXRotation;

	public float currentYRotation2;

	public float yRotationV;

	public float xRotationV;

	public float lookSmoothDamp;

	[NonSerialized]
	public static float recoil;

	public GameObject cam;

	[NonSerialized]
	public static float lookSensitivity = 5f;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if((!GameObject.FindWithTag("MainCamera").camera.GetComponent<UseButton>().invactive)&&(!GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive))
	{
		lookSensitivity=GameObject.Find("MainMenu").GetComponent<MenuVariableExchange>().sensitivityholder;
		yRotation += Input.GetAxis("Mouse X") * lookSensitivity;
		if (GameObject.Find("MainMenu").GetComponent<MenuVariableExchange>().invertholder == false)
		{
			xRotation -= Input.GetAxis("Mouse Y") * lookSensitivity;
		}
		else
		{
			xRotation += Input.GetAxis("Mouse Y") * lookSensitivity;
		}
		// Limits the pitch target to ±80 degrees, so the view stops short of looking straight up
		// or down.
		xRotation = Mathf.Clamp(xRotation, -80, 80);
		// The V fields carry SmoothDamp's velocity between frames and must persist for the easing
		// to work.
		currentXRotation = Mathf.SmoothDamp(currentXRotation, xRotation, ref xRotationV, lookSmoothDamp);
		currentYRotation = Mathf.SmoothDamp(currentYRotation, yRotation, ref yRotationV, lookSmoothDamp);
		transform.localEulerAngles = new Vector3(0f, currentYRotation, 0f);
		cam.transform.localEulerAngles = new Vector3(currentXRotation - recoil, 0f, 0f);
		// Recoil falls by 30 per second, so a recoil of 3 reaches 0 after 0.1 s and is then held
		// at 0.
		recoil -= Time.deltaTime * 30f;
		if (recoil < 0)
		{
			recoil = 0;
		}
	}
		// This runs every frame, so any inspector value only affects the first frame.
		lookSmoothDamp = 0.03f;
	}
}
