/*
 * Switches scenes once act is raised. The first frame starts a fade on the shared switch object
 * and plays this object's sound. When that sound has stopped, optional spawn coordinates and
 * rotation are passed to the switch object and the scene in sce is loaded.
 */
using UnityEngine;

[System.Serializable]
public class BasicSwitchScript : MonoBehaviour
{
public string nam;
public string sce;

public bool changecoors;
public float changex;
public float changey;
public float changez;
public float changerot;
public bool played;
public bool act;

public void Start () {
}

public void Update () {
if (act == true)
{
	// played makes the fade and sound start only once; otherwise the clip would restart each frame
	// and never finish.
	if (played == false)
	{
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().fadein = 2;
		GetComponent<AudioSource>().Play();
	}
	played = true;
}

// Loading waits for the sound started above to stop playing.
if (GetComponent<AudioSource>().isPlaying == false && played)
{

	if (changecoors == true)
	{
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().changecoors = true;
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().changex = changex;
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().changey = changey;
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().changez = changez;
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().changerot = changerot;
	}

	// Once the cellar, stars and hell first-time flags are all set, looping mode turns on and from
	// then on decides the scene.
	if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().FirstTimeCellar == true && 
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().FirstTimeStars == true && 
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().FirstTimeHell == true)
		{
			GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().TimeForLooping = true;
		}
	if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().TimeForLooping == true)
	{
		// In looping mode WhatLoopAmIOn overrides sce: 0 gives HellScene, 1 StarScene, 2
		// cellarscene, 3 SpindleScene, and any other value keeps sce as set. The counter then goes
		// up by one, so a value of 1 loads StarScene and stores 2.
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().WhatLoopAmIOn == 0)
			sce = "HellScene";
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().WhatLoopAmIOn == 1)
		sce = "StarScene";
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().WhatLoopAmIOn == 2)
		sce = "cellarscene";
		if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().WhatLoopAmIOn == 3)
		sce = "SpindleScene";
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().WhatLoopAmIOn = GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().WhatLoopAmIOn + 1;
	}
	Application.LoadLevel(sce);
}
}
}
