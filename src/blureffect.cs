/*
 * Feeds amt into MotionBlur's blurAmount and lowers amt by 0.2 per second until it reaches zero.
 */
using UnityEngine;

[System.Serializable]
public class BlurEffect : MonoBehaviour
{
public float amt;

public void Start () {

}

public void Update () {
	GetComponent<MotionBlur>().blurAmount = amt;
	amt -= Time.deltaTime/5;
	if (amt < 0)
		amt = 0;
}
}
