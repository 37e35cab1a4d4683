/*
 * A note reader that sets UseButton.state to 2 while act is set and shows one dialogue line per
 * press and release of "use", ignoring input while the shared menu is open. A "#" line loads
 * "chapelscene", resets the reader and marks it read, and "skip" closes it early when CanSkip
 * allows.
 */
using UnityEngine;

[System.Serializable]
public class DisplayRogerNoteText : MonoBehaviour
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

public string textvarforbeginningtextscript;

public void Start () {

}

public void Update () {
// Copies the current line into textvarforbeginningtextscript every frame, even while the reader is
// inactive.
textvarforbeginningtextscript = dialogue[i];

if (act == true)

	{
		UseButton.state = 2;
	
		if (dialogue[i] == "#")
			{
			Application.LoadLevel("chapelscene");
			act = false;
			i = 0;
			UseButton.state = 0;
			alreadyread = true;
				if (deleteme == true)
					Destroy(this.gameObject);
				// Reading to the end on the object named "ExamineHatch" also sets WentDownHatch on
				// the switch object.
				if (gameObject.name == "ExamineHatch")
					GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().WentDownHatch = true;
			}
			
		// Advancing needs a button-down followed by a button-up, so one press moves exactly one
		// line even though Update runs every frame.
		if ((Input.GetButtonDown("use")) && (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive == false))
			{
			canadvance = true;
			}
		if ((Input.GetButtonUp("use")) && (canadvance == true) && (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive == false))
			{
			i++;
			canadvance = false;
			}
			
		if ((Input.GetButtonDown("skip")) && (CanSkip == true))
			{
			act = false;
			i = 0;
			UseButton.state = 0;
			}

	}
}

public void OnGUI () 
	{
	if (act == true)
		{
	
        // Uses the same 1920x1080 scaling, with the backing strip covering the bottom 180 layout
        // pixels.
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

GUI.DrawTexture(Rect.MinMaxRect(0,900,1920,1080),btex);
GUI.Label(Rect.MinMaxRect(50, 950, 1910, 1030),dialogue[i],style);

GUI.matrix = savem;
}
}
}
