/*
 * Keeps this object aligned with the target camera's facing. At random moments it flashes one of
 * tex1 to tex11 for a tenth of a second and plays a sound, then falls back to tex0.
 */
using UnityEngine;

[System.Serializable]
public class BillboardFaceNoLock : MonoBehaviour
{
public Camera target;
public float visibletimer;
public float flickerspeed;
public float dummy;
public float whatbillboard;

public Texture2D tex0;
public Texture2D tex1;
public Texture2D tex2;
public Texture2D tex3;
public Texture2D tex4;
public Texture2D tex5;
public Texture2D tex6;
public Texture2D tex7;
public Texture2D tex8;
public Texture2D tex9;
public Texture2D tex10;
public Texture2D tex11;

public void Start () {

}

public void Update () 
{
// Forward here matches the camera's forward, the opposite of BillboardFace.
transform.LookAt(transform.position + target.transform.rotation * Vector3.forward,target.transform.rotation * Vector3.up);
dummy = Random.value-Time.deltaTime;
dummy *= flickerspeed;

if (Mathf.Round(dummy) == 1)
{
visibletimer = 0.1f;
// Rounding a float from 0 to 10 gives 11 choices mapped to tex1 through tex11. The end values 0
// and 10 cover half-width intervals, so they come up about half as often as the others.
whatbillboard = Random.Range(0f,10f);
whatbillboard = Mathf.Round(whatbillboard);
GetComponent<AudioSource>().Play();
}

// The timer keeps counting down every frame, so the chosen texture stays 0.1 seconds after the
// last trigger before tex0 returns.
visibletimer -= Time.deltaTime;
if (visibletimer >0)
{
	if (whatbillboard == 0)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex1);
	if (whatbillboard == 1)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex2);
	if (whatbillboard == 2)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex3);
	if (whatbillboard == 3)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex4);
	if (whatbillboard == 4)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex5);
	if (whatbillboard == 5)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex6);
	if (whatbillboard == 6)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex7);
	if (whatbillboard == 7)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex8);
	if (whatbillboard == 8)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex9);
	if (whatbillboard == 9)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex10);
	if (whatbillboard == 10)
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex11);
}
else
{
	GetComponent<Renderer>().material.SetTexture("_MainTex", tex0);
}
}
}
