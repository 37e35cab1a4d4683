/*
 * When used, plays the break sound and particle effect, destroys the boards object, and records
 * TunnelBoardsWereDestroyed on the shared switch object.
 */
using UnityEngine;

[System.Serializable]
public class DestroyBoardsScripts : MonoBehaviour
{
public GameObject boards;
public GameObject snd;
public GameObject boardparts;

public void Start () {

}

public void Update () {
	if (this.GetComponent<BasicUseObject>().act == true)
	{
		snd.GetComponent<AudioSource>().Play();
		boardparts.GetComponent<ParticleSystem>().Play();
		Destroy(boards);
		GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().TunnelBoardsWereDestroyed = true;
	}
}
}
