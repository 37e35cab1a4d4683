/*
 * Shows a list of dialogue lines in a text box across the bottom of a 1920x1080 virtual screen
 * while act is true, moving one entry forward each time "use" is pressed and then released. Other
 * scripts start it by setting act, and while it runs it holds UseButton.state at 2. When it
 * reaches an entry equal to "#" it closes, resets i to 0 and sets UseButton.state back to 0, so
 * the dialogue array has to end with a "#" entry.
 */
using UnityEngine;

[System.Serializable]
public class DisplayText : MonoBehaviour {

	public bool CanSkip= true;
	public string[] dialogue;
	public int dist;	
	public bool deleteme;
	
	public bool onlyfirsttime;
	public string nam;
	
	public int i;
	public bool act;

	public bool alreadyread;
	
	public bool canadvance;
	
	public GUIStyle style;

	public Font usefont;
	public Texture2D btex;

	public string textvarforbeginningtextscript; //This is not used anywhere else, its only used for the Begin text "MoonMan!!!!" image to trigger and show up after all the text goes away.
	
	public virtual void Start () {
	}
	
	public virtual void Update (){
	
	// This runs every frame even when act is false, so dialogue must be non-empty and i must stay
	// in range while the box is idle.
	textvarforbeginningtextscript = dialogue[i]; // see note above for purpose
	
	
	
		
		
		
		if(act==true){
			UseButton.state = 2;
			// "#" marks the end: i goes back to 0 so the next activation starts at the first line,
			// alreadyread is set, and the object is destroyed if deleteme is set.
			if(dialogue[i]=="#"){
			
			act = false;
			i=0;
			
			UseButton.state = 0;
			
			alreadyread = true;
			
			if(deleteme==true)
				Destroy(this.gameObject);
				
			// Only an object named ExamineHatch sets WentDownHatch, and only when it closes on
			// "#". A skip does not set it.
			if(this.gameObject.name=="ExamineHatch")
			{
			
			
				SwitchingObjectScript d = GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>();
			
				d.WentDownHatch=true;
			
			
			
			}
			
			
			}
			
			
			
			
			// The press sets canadvance and only a later release moves i on, so a release alone
			// does nothing. Both steps are ignored while the menu is active.
			if(Input.GetButtonDown("use") && !GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive)
			canadvance=true;
			
			
			if(Input.GetButtonUp("use") && canadvance==true && !GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive)
			{
			i=i+1;
			canadvance= false;
			}		
			
			
			// Skip closes at once but leaves alreadyread unset.
			if(Input.GetButtonDown("skip") && CanSkip==true)
			{
			act = false;
			i=0;
			UseButton.state = 0;
			
			}
		
		
		}
			
	
	
	
	}
	
	
	
	
	
	
	
	public virtual void OnGUI(){
	
	
		if(act==true){
			// Layout uses 1920x1080 units that are scaled to the real screen. At 1280x720 both
			// factors are 0.667, so the box at y 900..1080 is drawn at 600..720.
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
	
	// These lines overwrite the inspector's alignment, colour, font and wrap settings on every
	// call.
	style.alignment = TextAnchor.UpperLeft;
	
	
	style.normal.textColor = Color.white;
	
	style.font= usefont;
	
	style.wordWrap= true;
	GUI.DrawTexture(Rect.MinMaxRect(0,900,1920,1080), btex);
	GUI.Label(Rect.MinMaxRect(50,950,1910,1030), dialogue[i], style);
	
	
	// Restore matrix
	GUI.matrix = oldMatrix;
	
	
	
		}
	}
	
	
	
	
	public virtual void Main (){}
	}
