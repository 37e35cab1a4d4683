/*
 * Switches between walk and run sound loops based on the Player's RunButton.running. The playing
 * flags stop Play from restarting a loop every frame.
 */
using UnityEngine;

[System.Serializable]
public class MoveSoundsScript : MonoBehaviour {

public GameObject walksound;
public bool walkplaying;
public GameObject runsound;
public bool runplaying;

	
	public virtual void Start () {
	
	}
	
	public virtual void Update () {
	
	
	
		if(GameObject.Find("Player").GetComponent<RunButton>().running==true){
	
		
	
		walkplaying = false;
		walksound.audio.Stop();
		
		if(runplaying ==false)
		{
		runsound.audio.Play();
		runplaying= true;
		}
		
		}
		
		else{
	
		runplaying = false;
		runsound.audio.Stop();
	
		
		if(walkplaying== false)
		{
			walksound.audio.Play();
			walkplaying= true;
		}
		}
		
		
		
		// This runs after the branch above, so when there is no movement input both sounds are
		// stopped and both flags reset, overriding whatever that branch started.
		if(GameObject.Find("Player").GetComponent<CharacterMotor>().inputMoveDirection==Vector3.zero)
		
			{
			walksound.audio.Stop();
			runsound.audio.Stop();
			walkplaying = false;
			runplaying = false;
			}
	
	
	
	
	}
	
	
	
	
	
	
	
	public virtual void Main (){}
	}
