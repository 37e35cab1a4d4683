/*
 * Acts as a three-way selector: each use moves state through 0, 1, 2 and plays the matching arrow
 * animation. Every frame, each door stays active except the selected one, which is deactivated
 * only while its matching indicator is active.
 */
using UnityEngine;

[System.Serializable]
public class DoorControlScript : MonoBehaviour {

    public int state;
    public bool playanim;
    public GameObject door1;
    public GameObject door2;
    public GameObject door3;
    public GameObject ind1;
    public GameObject ind2;
    public GameObject ind3;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        if ((GetComponent<BasicUseObject>().act == true))
        {
            playanim = true;
            // The state wraps around, so it goes 0 → 1 → 2 → 0. Starting from 2, a use sets it to
            // 3, which is then reset to 0.
            state = (state + 1);
            if ((state > 2))
            {
                state = 0;
            }
            GetComponent<BasicUseObject>().act = false;
        }
        // playanim makes the animation and sound play only once per use, not every frame. State 0
        // plays ArrowTurn3, 1 plays ArrowTurn1 and 2 plays ArrowTurn2.
        if ((playanim == true))
        {
            if ((state == 0))
            {
                animation.Play("ArrowTurn3");
            }
            if ((state == 1))
            {
                animation.Play("ArrowTurn1");
            }
            if ((state == 2))
            {
                animation.Play("ArrowTurn2");
            }
            audio.Play();
            playanim = false;
        }
        // The doors are re-evaluated every frame, so switching an indicator on or off takes effect
        // on the selected door immediately, without another use of the selector.
        if ((state == 0))
        {
            if ((ind1.active == true))
            {
                door1.active = false;
            }
            else
            {
                door1.active = true;
            }
            door2.active = true;
            door3.active = true;
        }
        if ((state == 1))
        {
            door1.active = true;
            if ((ind2.active == true))
            {
                door2.active = false;
            }
            else
            {
                door2.active = true;
            }
            door3.active = true;
        }
        if ((state == 2))
        {
            door1.active = true;
            door2.active = true;
            if ((ind3.active == true))
            {
                door3.active = false;
            }
            else
            {
                door3.active = true;
            }
        }
    }

    public virtual void Main()
    {
    }
}
