/*
 * When an object tagged Enemy hits this one, plays the AudioSource on the scene's PlayerDieObject
 * once. That object's PlayerDieScript.played flag acts as a shared latch, so later hits stay
 * silent.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SpindleKillPlayer : MonoBehaviour
{
    public SpindleKillPlayer()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        print("lol");
        if (collision.gameObject.tag == "Enemy" && !GameObject.Find("PlayerDieObject").GetComponent<PlayerDieScript>().played)
        {
            GameObject.Find("PlayerDieObject").audio.Play();
            GameObject.Find("PlayerDieObject").GetComponent<PlayerDieScript>().played = true;
        }
    }

    public virtual void Main()
    {
    }
}
