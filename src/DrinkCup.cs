/*
 * When used, hides this object's renderer and starts the DisplayText on the same object. It clears
 * the use flag so this happens once per use.
 */
using UnityEngine;

[System.Serializable]
public class DrinkCup : MonoBehaviour {

	
	
	
	public virtual void Start () {
	
	
	}
	
	
	
	public virtual void Update () {
	
	
		
		 if (GetComponent<BasicUseObject>().act==true)
		 {
		 GetComponent<DisplayText>().act=true;
		 
		 renderer.enabled=false;
		 
		 GetComponent<BasicUseObject>().act =false;
		 
		 	UseButton.state = 2;
		 
		 }
	
	
	
	
	
	}

	
	
	
	
	
	
	
	public virtual void Main (){}
	}
