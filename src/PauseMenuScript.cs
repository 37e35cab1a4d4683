using UnityEngine;

/// <summary>
/// The game's menu, on the MainMenu object beside MenuVariableExchange. It is drawn while the
/// SwitchObject(Clone) object's menuactive is true, and Escape opens it again during play.
/// </summary>
[System.Serializable]
public class PauseMenuScript : MonoBehaviour {

public GUIStyle style;
public float sensitivity = MyMouseLook.lookSensitivity;
public bool invert;

	public virtual void Start () {
	}
	
	public virtual void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape))
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().menuactive = true;
	
	}
	
	public virtual void OnGUI(){
	
	SwitchingObjectScript s = GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>();
	MenuVariableExchange m = GetComponent<MenuVariableExchange>();
	
	if(s.menuactive==true){
	// Laid out at 1920x1080 and scaled to the screen, like the other GUI scripts.
	Vector3 scale = new Vector3(Screen.width / 1920.0f, Screen.height / 1080.0f, 1.0f);
	Matrix4x4 oldMatrix = GUI.matrix;
	GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
	
	if(GUI.Button(Rect.MinMaxRect(760,300,1160,360), "RESUME"))
	s.menuactive = false;
	
	// The settings are handed on every frame, so MyMouseLook reads them from the start.
	GUI.Label(Rect.MinMaxRect(760,400,1160,440), "MOUSE SENSITIVITY", style);
	sensitivity = GUI.HorizontalSlider(Rect.MinMaxRect(760,440,1160,470), sensitivity, 0, 20);
	m.HoldSensitivity(sensitivity);
	
	GUI.Label(Rect.MinMaxRect(760,500,1160,540), "VOLUME", style);
	AudioListener.volume = GUI.HorizontalSlider(Rect.MinMaxRect(760,540,1160,570), AudioListener.volume, 0, 1);
	m.HoldVolume(AudioListener.volume);
	
	invert = GUI.Toggle(Rect.MinMaxRect(760,600,1160,640), invert, "INVERT MOUSE");
	m.InvertHold(invert);
	
	if(GUI.Button(Rect.MinMaxRect(760,700,1160,760), "LOAD GAME"))
	m.LGame();
	
	if(GUI.Button(Rect.MinMaxRect(760,800,1160,860), "EXIT"))
	m.ExGame();
	
	GUI.matrix = oldMatrix;
	}
	}
}
