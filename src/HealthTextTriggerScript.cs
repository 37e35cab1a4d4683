/*
 * Once the poison intro is done and while the player is not safe, starts each of three DisplayText
 * messages once, as health falls below 75, 50 and 25. Each done flag makes its message one-shot,
 * and nothing here resets the flags.
 */
using UnityEngine;

[System.Serializable]
public class HealthTextTriggerScript : MonoBehaviour {

	public GameObject h1;
	public GameObject h2;	
	public GameObject h3;
	
	public bool h1done;
	public bool h2done;
	public bool h3done;
	
	
	public virtual void Start () {
	
	
	}
	
	
	public virtual void Update () {
	
	
	
	if((GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().DonePoisonIntro==true)
	&& !GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().safe){
	
		// Each check is independent. If health drops from 80 to 20 within one frame, all three
		// messages are started in that same frame.
		if(!(GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().hlth>=75) && h1done==false)
		{
		
		h1.GetComponent<DisplayText>().act = true;
		
		UseButton.state = 2;
		
		
		h1done =true;
		}
		if(!(GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().hlth>=50) && h2done==false)
		{
		
		h2.GetComponent<DisplayText>().act = true;
		
		UseButton.state = 2;
		
		
		h2done =true;
		}
		if(!(GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().hlth>=25) && h3done==false)
		{
		
		h3.GetComponent<DisplayText>().act = true;
		
		UseButton.state = 2;
		
		
		h3done =true;
		}
	}
	
	
	
	}
	
	
	
	
	
	
	
	public virtual void Main (){}
	}
