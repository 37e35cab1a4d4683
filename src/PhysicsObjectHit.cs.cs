/*
 * Keeps the object on layer 18 while sol is false. Once sol is true, a hit from anything not
 * tagged Player moves it to layer 0. Hits at speed 1 or more play its sound.
 */
using System;
using UnityEngine;

 [Serializable]
public class PhysicsObjectHit : MonoBehaviour
{
	public bool sol = false;

	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	if(sol==false){gameObject.layer=18;}
	}

	public virtual void OnCollisionEnter( Collision collisionInfo )
	{
	if(collisionInfo.gameObject.tag!="Player"){if(sol==true){gameObject.layer=0;}}
	if(rigidbody.velocity.magnitude>=1){audio.Play();}
	}
}
