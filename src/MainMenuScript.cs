/*
 * Draws the splash texture over the whole screen in 1920x1080 units scaled to the real resolution.
 * Pressing any key or mouse button loads BeginTextScene.
 */
using UnityEngine;

[System.Serializable]
public class MainMenuScript : MonoBehaviour {

public Texture2D SplashTex;

	public virtual void Start () {
	}
	
	public virtual void Update () {
	
	
	if(Input.anyKeyDown)
	
	Application.LoadLevel("BeginTextScene");
	
	
	}
	
	
	
	
	public virtual void OnGUI(){
	float x = 1920.0f;
			float y = 1080.0f;
	
		Vector3 scale = new Vector3(0, 0, 0); 
	
			scale.x = Screen.width / x;
			scale.y = Screen.height / y;
			scale.z= 1.0f;
			// Store current matrix
		
	
	Matrix4x4 oldMatrix = GUI.matrix;
	
	// Scale GUI rendering to the screen size
	GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	
	
	GUI.DrawTexture(Rect.MinMaxRect(0,0,1920,1080), SplashTex);
	
	// Restoring the previous matrix keeps other OnGUI drawing in this frame unscaled.
	GUI.matrix = oldMatrix;
	
	
	}
	
	
	
	
public virtual void Main (){}
}
