/*
 * Counts the shared static flashtimer down each frame and hides the renderer once it falls below
 * zero, clamping it back to zero.
 */
using UnityEngine;
public class TimeFlash : MonoBehaviour
{
	public static float flashtimer;
	public Color flashcolor;
	public Material mat;
	void Start ()
	{
		renderer.material.SetColor("_TintColor", flashcolor);
	}
	void Update ()
	{
		flashtimer -= Time.deltaTime;
		if (flashtimer <0)
		{
			flashtimer =0;
			renderer.enabled = false;
			print ("lolz");
		}
	}
}
