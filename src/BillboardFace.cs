/*
 * Each frame, turns this object so its forward axis points opposite the target camera's forward,
 * with the camera's up as up.
 */
using UnityEngine;

[System.Serializable]
public class BillboardFace : MonoBehaviour
{
public Camera target;

public void Start () {

}

public void Update () {
transform.LookAt(transform.position + target.transform.rotation * Vector3.back,target.transform.rotation * Vector3.up);
}
}
