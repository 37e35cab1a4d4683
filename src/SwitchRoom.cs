/*
 * Component whose Start, Update and Main are empty, so it adds no behavior.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class SwitchRoom : MonoBehaviour
{
    public SwitchRoom()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }
}
