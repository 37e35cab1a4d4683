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

    /// <summary>
    /// Spawns one partpre instance 1.6 units above this object, unrotated, then clears doparts so
    /// the next frame spawns none.
    /// </summary>
    public virtual void makeparts()
    {
        float x;
        float y;
        float z;
        x = transform.position.x;
        y = transform.position.y + (((float)1.6));
        z = transform.position.z;
        Vector3 a;
        a = new Vector3(x, y, z);
        Instantiate(partpre, a, Quaternion.identity);
        doparts = false;
    }

    public virtual void Main()
    {
    }
}
