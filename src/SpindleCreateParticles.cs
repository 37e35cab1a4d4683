/*
 * Setting doparts asks for particles: the next Update calls makeparts, which spawns one unrotated
 * partpre copy 1.6 units above this object and clears the flag, so each request spawns once.
 */
using System;
using UnityEngine;

[Serializable]
public class SpindleCreateParticles : MonoBehaviour
{
    public GameObject partpre;
    public bool doparts;

    public SpindleCreateParticles()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (doparts == true) makeparts();
    }

    public virtual void makeparts()
    {
        float x = transform.position.x;
        float y = transform.position.y + 1.6f;
        float z = transform.position.z;
        Instantiate(partpre, new Vector3(x, y, z), Quaternion.identity);
        doparts = false;
    }

    public virtual void Main()
    {
    }
}
