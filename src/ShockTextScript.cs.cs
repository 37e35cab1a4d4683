/*
 * Any collider entering shows ob's text, sets UseButton.state to 2 and destroys this trigger.
 */
using System;
using UnityEngine;

 [Serializable]
public class ShockTextScript : MonoBehaviour
{
	public GameObject ob;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter( Collider other )
	{
		ob.GetComponent<DisplayText>().act = true;
		UseButton.state = 2;
		Destroy(gameObject);
	}
}
