/*
 * Switches the assigned boards object on when activatebillboards is called; Start and Update do
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class ActivateScareBillboardsScript : MonoBehaviour {

	public GameObject boards;

	public void Start () {

	}

	public void Update () {

	}

	public void activatebillboards () {
		 boards.active = true;
	}
}
