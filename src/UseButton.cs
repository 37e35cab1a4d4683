/*
 * Handles first-person interaction from this object's position and facing. On release of use, a
 * forward raycast picks up, reads, toggles, switches or shoots, depending on the hit object's tag.
 * Another release while holding throws the object. OnGUI mirrors the same raycasts as prompts and
 * also draws a throw-charge bar and an inventory overlay. The static state is shared with the text
 * triggers: 0 means free, 1 means holding, and 2 is set when text is triggered. Game flags are
 * read each frame from SwitchObject(Clone)'s SwitchingObjectScript.
 */
using UnityEngine;
public class UseButton : MonoBehaviour
{
	
	public Texture2D CursorTex;
	public Texture2D OutlineTex;
	public Texture2D KeyTex;
	public Texture2D CrowbarTex;
	public Texture2D PaperTex;
	public Texture2D GunTex;
	public Texture2D MapTex;
	public Texture2D FirstPaperTex;
	public Texture2D SecondPaperTex;
	public Texture2D KeyExamineTex;
	public Texture2D CrowbarExamineTex;
	public Texture2D GunExamineTex;
	public Texture2D invtext;
	public Texture2D WhiteTex;
	public AudioClip ThrowSound;
	public AudioClip PickUpSound;
	public Rigidbody rigid;
	public Font usefont;
	public GUIStyle style;
	public LayerMask layerMask;
	
	//below here is just weird stuff to do with the game's logic
	public static int state;
	/// <summary>
	/// The carried object, kept parented to this transform with renderer and collider off until
	/// thrown.
	/// </summary>
	public static GameObject ObjectHolding;
	public bool cursorswitch;
	public float throwstrength = 50;
	public bool invactive;
	/// <summary>
	/// Chooses the examine image: 1 key, 2 crowbar, 3 map, 4 and 5 papers, 6 gun; 0 shows none.
	/// </summary>
	public int invitem = 0;
	/// <summary>
	/// Counted per instance; the fourth kill starts the ending effects.
	/// </summary>
	public int NumberKilled = 0;
	public GUIStyle mystyle;
	/// <summary>
	/// When false, interaction and all GUI drawing are skipped, though cursor locking and the
	/// volume copy above still run.
	/// </summary>
	public bool IAMBEINGUSED = true;
	void Start ()
	{
		
	}
	void Update ()
	{
		
		
		GameObject.Find("MainMenu").GetComponent<MenuVariableExchange>().volumeholder = AudioListener.volume;
		
		// Locks the cursor only while neither the inventory nor the menu is open; the next check
		// unlocks it otherwise.
		if (invactive != true && GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive != true)
		Screen.lockCursor = true;
		if (invactive == true || GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive == true)
			Screen.lockCursor = false;
		
		if (IAMBEINGUSED == true)
		{
			Vector3 fwd = transform.TransformDirection(Vector3.forward);
			RaycastHit hit;
			// Charge starts at 50 on press and grows 600 per second while held, capped at 500;
			// e.g. held 0.5 s gives 50 + 300 = 350, and the cap is reached after 0.75 s.
			if (Input.GetButtonDown("use"))
				throwstrength = 50;
			
			if (Input.GetButton("use"))
			{
				throwstrength += Time.deltaTime*600;
				if (throwstrength >500)
					throwstrength = 500;
					
			}
			// The else pairs with the innermost if, so the button toggles the overlay, but only in
			// state 0.
			if (Input.GetButtonDown("inv"))
				if (state == 0)
					if (invactive != true)
						invactive = true;
					else
						invactive = false;
			// Actions fire on release, so a throw uses the charge built while holding; nothing
			// happens with the inventory or menu open.
			if (Input.GetButtonUp("use") && invactive ==false && GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive != true)
			{
				if (state == 0)
			{
			// Pick-up reaches 5 units; the object rides at this transform's origin on layer 18,
			// hidden, without collision and with a frozen rigidbody. Since state becomes 1 here,
			// the later state == 0 checks on this same release are skipped.
			if (Physics.Raycast(transform.position, fwd,out hit,5, layerMask) && state == 0 && hit.collider.gameObject.tag == "PickUp")
				{
					state = 1;
					ObjectHolding = hit.collider.gameObject;
					ObjectHolding.transform.parent = transform;
					ObjectHolding.transform.localPosition = Vector3.zero;
					ObjectHolding.transform.localRotation = Quaternion.identity;
					ObjectHolding.layer = 18;
					ObjectHolding.renderer.enabled = false;
					ObjectHolding.collider.enabled = false;
					rigid = ObjectHolding.GetComponent<Rigidbody>();
					rigid.constraints = RigidbodyConstraints.FreezeRotation | RigidbodyConstraints.FreezePosition;
				}
				// The ray reaches 5000 units but only counts within that DisplayText's own dist,
				// so each readable object sets its own reach.
				if (Physics.Raycast(transform.position, fwd,out hit,5000, layerMask) && state == 0 && hit.collider.gameObject.tag == "SeeText" && hit.distance <= hit.collider.gameObject.GetComponent<DisplayText>().dist)
				{
					hit.collider.gameObject.GetComponent<DisplayText>().act = true;
					state = 2;
				}
				// Flips the target's act flag; scripts such as TurnLightsOnOff and
				// TurnTransportLever respond to it being true and clear it.
				if (Physics.Raycast(transform.position, fwd,out hit,5, layerMask) && state == 0 && hit.collider.gameObject.tag == "DoAction")
				{
					if (hit.collider.gameObject.GetComponent<BasicUseObject>().act !=true)
						hit.collider.gameObject.GetComponent<BasicUseObject>().act = true;
					else
						hit.collider.gameObject.GetComponent<BasicUseObject>().act = false;
				}
				// Shooting needs HaveGun and reaches 25 units: it plays the shot and death sounds,
				// spawns the target's particles, then destroys it.
				if (Physics.Raycast(transform.position, fwd,out hit,25, layerMask) && state == 0 && GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveGun == true && hit.collider.gameObject.tag == "Enemy")
				{
					GameObject.Find("GunShotSoundOb").audio.Play();
					GameObject.Find("FlickerObject").GetComponent<FLICKERTEST>().state = false;
					hit.transform.gameObject.GetComponent<SpindleCreateParticles>().makeparts();
					GameObject.Find("DieSoundObject").audio.Play();
					Destroy(hit.transform.gameObject);
					NumberKilled ++;
					// Only on exactly the fourth kill do the end teleport sound, its played flag
					// and the end particles start.
					if (NumberKilled == 4)
					{
						GameObject.Find("EndTeleportObject").audio.Play();
						GameObject.Find("EndTeleportObject").GetComponent<EndTeleportScript>().played = true;
						GameObject.Find("EndParts").particleSystem.Play();
					}
				}
				if (Physics.Raycast(transform.position, fwd,out hit,5, layerMask) && state == 0 && hit.collider.gameObject.tag == "Switcher")
				{
					hit.collider.gameObject.GetComponent<BasicSwitchScript>().act = true;
				}
			}
				else if (state != 0)
				{
					// Throwing undoes the pick-up: physics restored, forward force scaled by the
					// charge, a fixed spin added, then unparented with state back to 0.
					if (state == 1)
					{
						rigid = ObjectHolding.GetComponent<Rigidbody>();
						rigid.constraints = RigidbodyConstraints.None;
						ObjectHolding.renderer.enabled = true;
						ObjectHolding.collider.enabled = true;
						rigid.AddForce(transform.forward*throwstrength);
						rigid.AddTorque(transform.up*40);
						rigid.AddTorque(transform.right*60);
						ObjectHolding.transform.parent =null;
						state = 0;
					}
				}
				
			}
		}
	}
	void OnGUI ()
	{
		
	if (IAMBEINGUSED == true)
	{
		
		// GUI is laid out for 1920x1080 and scaled to the real screen; e.g. at 1280x720 both
		// scales are about 0.667, so every Rect below uses reference coordinates.
		var optimalwidth=1920f;
		var optimalheight=1080f;
		//rescaling stuff for support of higher resoloutions
		Vector3 scale;
		Vector3 fwd = transform.TransformDirection(Vector3.forward);
		
		
		RaycastHit hit;
		scale.x = Screen.width/optimalwidth;
		scale.y = Screen.height/optimalheight;
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		
		
		style.alignment = TextAnchor.UpperCenter;
		style.normal.textColor = Color.white;
		style.font = usefont;
		style.fontSize = 0;
		if (state == 0)
		{
			// While use is held, the same raycasts and ranges as Update show what releasing would
			// do; the crosshair appears only when none hits a target.
			if (Input.GetButton("use") && GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive != true)
			{	
				cursorswitch = true;
				if (Physics.Raycast(transform.position, fwd,out hit,5, layerMask) && hit.collider.gameObject.tag == "PickUp")
				{
					GUI.Label(Rect.MinMaxRect(0,530,1920,550),"PICK UP", style);
					cursorswitch = false;
				}	
				if (Physics.Raycast(transform.position, fwd,out hit,5, layerMask) && hit.collider.gameObject.tag == "DoAction")
				{
					GUI.Label(Rect.MinMaxRect(0,530,1920,550),hit.collider.gameObject.GetComponent<BasicUseObject>().nam, style);
					cursorswitch = false;
				}
				if (Physics.Raycast(transform.position, fwd,out hit,25, layerMask) && GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveGun == true && hit.collider.gameObject.tag == "Enemy") 
				{
					GUI.Label(Rect.MinMaxRect(0,530,1920,550),"SHOOT", style);
					cursorswitch = false;
				}
				if (Physics.Raycast(transform.position, fwd,out hit,5000, layerMask) && hit.collider.gameObject.tag == "SeeText" && hit.distance <= hit.collider.gameObject.GetComponent<DisplayText>().dist)
				{
					GUI.Label(Rect.MinMaxRect(0,530,1920,550),hit.collider.gameObject.GetComponent<DisplayText>().nam, style);
					cursorswitch = false;
				}
				if (Physics.Raycast(transform.position, fwd,out hit,5, layerMask) && hit.collider.gameObject.tag == "Switcher")
				{
					GUI.Label(Rect.MinMaxRect(0,530,1920,550),hit.collider.gameObject.GetComponent<BasicSwitchScript>().nam, style);
					cursorswitch = false;
				}
			if (cursorswitch == true)
				GUI.DrawTexture(Rect.MinMaxRect(944,524,976,556), CursorTex);
			}
		}
			else
			{
				if (state == 1)
				{
					// The bar is centred on x 960 with half-width throwstrength / 10: 10 wide at
					// the starting 50, spanning 910 to 1010 at the 500 cap.
					GUI.Label(Rect.MinMaxRect(0,530,1920,550),"THROW", style);
			if (Input.GetButton("use"))
					GUI.DrawTexture(Rect.MinMaxRect(960-throwstrength/10,518,960+throwstrength/10,522), WhiteTex);
				}
				if (state == 2)
				{
					
				}
			}
		// Draws the background, then the selected examine image in an 800-square box shifted right
		// by offset, then the outline over it.
		if (invactive == true)
		{	
			var offset = 350;
			
			GUI.DrawTexture(Rect.MinMaxRect(0,0,1920,1080), invtext);
			if (invitem == 1)
				GUI.DrawTexture(Rect.MinMaxRect(200+offset,220,1000+offset,1020), KeyExamineTex);
			if (invitem == 2)
				GUI.DrawTexture(Rect.MinMaxRect(200+offset,220,1000+offset,1020), CrowbarExamineTex);
			if (invitem == 3)
				GUI.DrawTexture(Rect.MinMaxRect(200+offset,220,1000+offset,1020), MapTex);
			if (invitem == 4)
				GUI.DrawTexture(Rect.MinMaxRect(200+offset,220,1000+offset,1020), FirstPaperTex);
			if (invitem == 5)
				GUI.DrawTexture(Rect.MinMaxRect(200+offset,220,1000+offset,1020), SecondPaperTex);
			if (invitem == 6)
				GUI.DrawTexture(Rect.MinMaxRect(200+offset,220,1000+offset,1020), GunExamineTex);
			
			GUI.DrawTexture(Rect.MinMaxRect(200+offset,220,1000+offset,1020), OutlineTex);
			// Each owned item gets a 190-wide slot, 200 apart from x 360; an unlabelled button
			// drawn under the icon sets invitem when clicked. Map and both papers share PaperTex.
			if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveKey == true)
			{
				if (GUI.Button(Rect.MinMaxRect(10+offset,10,200+offset,200), ""))
					invitem = 1;
				GUI.DrawTexture(Rect.MinMaxRect(10+offset,10,200+offset,200), KeyTex);
			}
			if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveCrowbar == true)
			{
				if (GUI.Button(Rect.MinMaxRect(210+offset,10,400+offset,200), ""))
					invitem = 2;
				GUI.DrawTexture(Rect.MinMaxRect(210+offset,10,400+offset,200), CrowbarTex);
			}
			if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveMap == true)
			{
				if (GUI.Button(Rect.MinMaxRect(410+offset,10,600+offset,200), ""))
					invitem = 3;
					GUI.DrawTexture(Rect.MinMaxRect(410+offset,10,600+offset,200), PaperTex);
			}
			if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HavePaper1 == true)
			{
				if (GUI.Button(Rect.MinMaxRect(610+offset,10,800+offset,200), ""))
					invitem = 4;
					GUI.DrawTexture(Rect.MinMaxRect(610+offset,10,800+offset,200), PaperTex);
			}
			if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HavePaper2 == true)
			{
				if (GUI.Button(Rect.MinMaxRect(810+offset,10,1000+offset,200), ""))
					invitem = 5;
					GUI.DrawTexture(Rect.MinMaxRect(810+offset,10,1000+offset,200), PaperTex);
			}
			if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().HaveGun == true)
			{
				if (GUI.Button(Rect.MinMaxRect(1010+offset,10,1200+offset,200), ""))
					invitem = 6;
				GUI.DrawTexture(Rect.MinMaxRect(1010+offset,10,1200+offset,200), GunTex);
			}
	}
GUI.matrix = svMat;
}
}
}
