/*
 * After tim seconds, shows the linked text only if FirstTimePoison is set, then latches activated
 * so the check never runs again.
 */
using UnityEngine;
public class TextTriggerBeginCellar : MonoBehaviour
{
	public GameObject ob;
	public float tim;
	public bool doIPlay = true;
	public float i = 0;
	public bool activated;
	void Start ()
	{
	}
	void Update ()
	{
		i+=Time.deltaTime;
		if (i>tim && activated ==false)
		{
			if (GameObject.Find("SwitchObject(Clone)").GetComponent<SwitchingObjectScript>().FirstTimePoison == true)
			{
				ob.GetComponent<DisplayText>().act = true;
				UseButton.state = 2;
			}
			activated = true;
		}
	}
}
