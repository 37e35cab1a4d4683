using UnityEngine;

/// <summary>
/// Same dialogue box as DisplayText, but reaching "#" sets fadein to 2 on the SwitchObject(Clone)
/// object and loads "hevenscene".
/// </summary>
[System.Serializable]
public class DisplayTextFinal : MonoBehaviour {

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
	
	// This runs every frame even while inactive, so dialogue must be non-empty and i a valid
	// index.
	textvarforbeginningtextscript = dialogue[i]; // see note above for purpose
	
	
	
		
		
		
		if(act==true){
			// Held at 2 while the box is up. It is set back to 0 on end or skip.
			UseButton.state = 2;
			if(dialogue[i]=="#"){
			
				// SwitchObject(Clone) must exist in the scene. GameObject.Find returns null
				// otherwise, and the GetComponent call then throws.
				SwitchingObjectScript s = GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>();
			
				s.fadein=2;
				
			Application.LoadLevel("hevenscene");
			
			
			act = false;
			i=0;
			
			UseButton.state = 0;
			
			alreadyread = true;
			
			if(deleteme==true)
				Destroy(this.gameObject);
				
			if(this.gameObject.name=="ExamineHatch")
			{
			
			
				SwitchingObjectScript d = GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>();
			
				d.WentDownHatch=true;
			
			
			
			}
			
			
			}
			
			
			
			
			// Both press and release are ignored while the menu is active, so one press and
			// release outside the menu moves one line.
			if(Input.GetButtonDown("use") && !GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive)
			canadvance=true;
			
			
			if(Input.GetButtonUp("use") && canadvance==true && !GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive)
			{
			i=i+1;
			canadvance= false;
			}		
			
			
			// Skipping closes the box without fading or loading "hevenscene", so the player stays
			// in the current scene.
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
			// The layout is authored at 1920x1080. At 1280x720 both scale factors are 0.667.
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
