using UnityEngine;

[System.Serializable]
public class StartBillboards : MonoBehaviour
{
	
	public Texture2D compTex;
	public float camAngle;
	private float texWidth;
	private float texHeight;
	
	public void Start()
	{
		// Strip width covers 360 degrees of yaw: the screen spans fieldOfView * aspect degrees,
		// so the strip is 360/(fieldOfView * aspect) screen widths.
		texWidth = (360.0f / Camera.main.fieldOfView) / Camera.main.aspect * Screen.width;
		texHeight = ((compTex.height * texWidth) / compTex.width);
	}
	
	public void OnGUI()
	{
		camAngle = Camera.main.transform.eulerAngles.y;
		if (camAngle > 180)
		camAngle-=360;
		
		float x = (Screen.width / 2) - (camAngle/360) * texWidth;
		
		// The left copy fills the gap when the first copy slides right.
		GUI.DrawTexture(new Rect(x - texWidth,0,texWidth,texHeight), compTex);
		GUI.DrawTexture(new Rect(x,0,texWidth,texHeight), compTex);
	}
}
