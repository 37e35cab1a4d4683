/*
 * Toggles an indicator object each time the BasicUseObject on this object reports a use. The
 * button moves between two local heights and plays its sound on every toggle.
 */
using UnityEngine;

[System.Serializable]
public class DoorButtonScript : MonoBehaviour {
    public GameObject indicate;
    // 0.381893
    // 0.4389329
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if ((GetComponent<BasicUseObject>().act == true))
        {
            if ((!indicate.active))
            {
                // Turning the indicator on moves the button down to the lower height, and turning
                // it off moves it back up.
                Vector3 dv = transform.localPosition;
				dv.y = 0.381893f;
				transform.localPosition = dv;
                indicate.active = true;
            }
            else
            {
                Vector3 dv2 = transform.localPosition;
				dv2.y = 0.4389329f;
				transform.localPosition = dv2;
                indicate.active = false;
            }
            // Clearing the use flag here makes each use toggle the indicator exactly once.
            GetComponent<BasicUseObject>().act = false;
            audio.Play();
        }
    }

    public virtual void Main()
    {
    }
}
