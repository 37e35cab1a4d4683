/*
 * Shows an ending text full screen. Each line is held for each seconds while its alpha fades in,
 * and then the index advances. A "#" entry re-enables MyMouseLook on playerobject and destroys
 * this object.
 */
using UnityEngine;

[System.Serializable]
public class DisplayEndText : MonoBehaviour
{
public bool CanSkip = true;
public string[] dialogue;
public int dist;
public bool deleteme;
public bool onlyfirsttime;
public string nam;
public int i = 0;
public bool act = false;
public bool alreadyread = false;
public bool canadvance = false;

public GUIStyle style;
public Font usefont;
public Texture2D btex;

public float timing;
public float each;
public GameObject playerobject;

public void Start () {

}

public void Update () {
timing += Time.deltaTime;
if (timing > each)
{
i++;
timing = 0;
}

if (dialogue[i] == "#")
{
playerobject.GetComponent<MyMouseLook>().enabled = true;
Destroy(this.gameObject);
}
}

public void OnGUI () 
	{
	
	        // The GUI is laid out in a 1920x1080 space and scaled to the real screen by the GUI
	        // matrix, which is restored at the end so other OnGUI code is unaffected.
	        float xsc = 1920.0f;
	        float ysc = 1080.0f;
	
	        Vector3 sc = new Vector3(0, 0, 0);
	        
	 		sc.x = Screen.width / xsc;
	        sc.y = Screen.height / ysc;
	        sc.z = 1;
	
	        Matrix4x4 savem = GUI.matrix;
	        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, sc);
	style.alignment = TextAnchor.UpperLeft;
	style.normal.textColor = Color.white;
	style.font = usefont;
	style.wordWrap = true;
	
	// Alpha is the elapsed fraction of the hold time: timing 1.5 with each 3 gives alpha 0.5. It
	// drops back to 0 when the line changes.
	float threshold = timing/each;
	
	Color col = style.normal.textColor;
	col.a = threshold;
	style.normal.textColor = col;
	
	GUI.DrawTexture(Rect.MinMaxRect(0,0,1920,1080),btex);
	GUI.Label(Rect.MinMaxRect(50, 950, 1910, 1030),dialogue[i],style);
	
	GUI.matrix = savem;
	}
}
