/*
 * Sets the blur amount on the assigned camera's BlurEffect to 1 when any collider enters this
 * trigger.
 */
using UnityEngine;

[System.Serializable]
public class DoBlureffectOnTrigger : MonoBehaviour {

public GameObject cam;

public virtual void Start () {}
	
public virtual void Update () {}
	
	public virtual void OnTriggerEnter(Collider other)
	{
	cam.GetComponent<BlurEffect>().amt = 1.0f;
	
	
	}
	
	
	
	
public virtual void Main (){}
}
