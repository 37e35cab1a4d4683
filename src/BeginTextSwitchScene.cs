/*
 * Loads "Scene3" as soon as the DisplayText component on this object reports "#" as its current
 * line.
 */
using UnityEngine;

[System.Serializable]
public class BeginTextSwitchScene : MonoBehaviour
{
public GameObject ob;
public void Start () {

}

public void Update () {
if (this.GetComponent<DisplayText>().textvarforbeginningtextscript == "#")
Application.LoadLevel("Scene3");
}
}
