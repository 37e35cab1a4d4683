using UnityEngine;

[System.Serializable]
public class FadeIn : MonoBehaviour {

    public float HOWLONGBLACK;
    public float solidtime;
	/// <summary>
	/// This field is static, so it is shared by every FadeIn and kept across scene loads. Nothing
	/// here raises it back after it reaches 0.
	/// </summary>
	public static float fadein=1.0f;
	public Texture2D blackTexture;
public FadeIn() { }
	
	public virtual void Start() { }

    public virtual void Update()
    {
    }



    public virtual void OnGUI()
    {


        // OnGUI can run several times a frame, so only the repaint call adds deltaTime here and
        // lowers fadein below.
        if (Event.current.type == EventType.Repaint)
        solidtime = solidtime + Time.deltaTime;


        // Lower depth draws on top, so -100 covers most other GUI.
        GUI.depth = -100;
        GUI.color = new Color(0, 0, 0, fadein);
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), blackTexture);
        
        if(!(solidtime<=HOWLONGBLACK)){
		 // Fades at 0.1 per second, so going from 1 to 0 takes 10 seconds of accumulated time.
		 if (Event.current.type == EventType.Repaint)
		 fadein = fadein-0.1f*Time.deltaTime;
		
			if(!(fadein>=0))
				{
				fadein = 0;
				
				}
        
        
        
        }


    }

    public virtual void Main() { }
}
