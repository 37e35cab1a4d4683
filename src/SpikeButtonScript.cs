/*
 * Fires a one-shot trap when the BasicUseObject on this object reports act: it shifts the button's
 * local z and plays the spikeon animation and two sounds.
 */
using System;
using UnityEngine;

[Serializable]
public class SpikeButtonScript : MonoBehaviour
{
    public GameObject spikeon;
    public bool spikeused;
    public GameObject ssound;

    public SpikeButtonScript()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if (GetComponent<BasicUseObject>().act == true && !spikeused)
        {
            Vector3 pos = transform.localPosition;
            pos.z = 0.3408051f;
            transform.localPosition = pos;
            spikeon.animation.Play();
            ssound.audio.Play();
            audio.Play();
            // Latching this stops the trap from replaying on later frames while act stays true.
            spikeused = true;
        }
    }

    public virtual void Main()
    {
    }
}
