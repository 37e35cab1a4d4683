/*
 * Persists across scene loads to carry the sensitivity, volume and invert settings between scenes,
 * and records the index of the current level.
 */
using UnityEngine;

[System.Serializable]
public class MenuVariableExchange : MonoBehaviour {

public float sensitivityholder;
public float volumeholder;

public bool invertholder;

public int whatlevelon;

public virtual void Awake(){

DontDestroyOnLoad(this.transform.gameObject);
// Volume starts at 1 until HoldVolume changes it.
volumeholder =1;
}


	public virtual void Start () {
	
	}
	
	/// <summary>
	/// Called after each scene load with the loaded level's index, which ExGame reads later.
	/// </summary>
	public virtual void OnLevelWasLoaded(int lev){
	
		whatlevelon = lev;
	
	
	}
	
	public virtual void Update () {
	
	}
	
	public virtual void HoldSensitivity(float vh)
	
	{
	
		sensitivityholder= vh;
	
	
	
	}
	
	public virtual void HoldVolume(float vh)
	
	{
	
		volumeholder= vh;
	
	
	}
	
	public virtual void InvertHold(bool ih)
	
	{
	
		invertholder = ih;
	
	}
	
	
	public virtual void ExGame(){
	
	
		// Saves a LevelSerializer checkpoint before quitting, except when the current level index
		// is 15, 17, 18, 19 or 20.
		if(!(whatlevelon==15 || whatlevelon==17 || whatlevelon==18 || whatlevelon==19 || whatlevelon==20))
		LevelSerializer.Checkpoint();
	
		Application.Quit();
	
	
	
	
	
	}
	
	public virtual void LGame(){
	
		LevelSerializer.Resume();
	
	}
	
	public virtual void SGame(){}
	
	
	
	public virtual void Main (){}
}
