/*
 * Carries a prompt string nam and an act flag that the toggle scripts read, clear and relabel;
 * Start and Update are empty.
 */
using UnityEngine;

[System.Serializable]
public class BasicUseObject : MonoBehaviour
{
public string nam;
public bool act;


public void Start () {

}

public void Update () {

}
}
