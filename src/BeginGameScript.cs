/*
 * On start, instantiates the pre prefab only if no "SwitchObject(Clone)" exists yet, so no second
 * copy is made.
 */
using UnityEngine;

[System.Serializable]
public class BeginGameScript : MonoBehaviour
{
public GameObject pre;

public void Start () {
	if (GameObject.Find("SwitchObject(Clone)") == null)
	{
	Instantiate(pre);
	}
}

public void Update () {

}
}
