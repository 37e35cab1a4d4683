/*
 * Draws OverlayTex stretched over the whole screen on each GUI pass, at GUI.depth 1, so GUI with a
 * lower depth draws on top of it.
 */
using UnityEngine;

[System.Serializable]
public class DisplayScreenOverlay : MonoBehaviour
{
public Texture2D OverlayTex;

public void Start () {

}

public void Update () {

}

public void OnGUI () {
	GUI.depth = 1;
	GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height),OverlayTex);
}
}
