/*
 * Bobs this transform's local y up and down around midpoint in a sine wave while there is movement
 * input, with the height scaled by how strong the input is. When there is no input, it returns to
 * midpoint.
 */
using UnityEngine;

[System.Serializable]
public class Headbobber : MonoBehaviour {

    private float timer;
    public float bobbingSpeed;
    public float bobbingAmount;

    public float midpoint;

    /// <summary>
    /// These are only defaults. Values serialized in the inspector replace them.
    /// </summary>
    public Headbobber(){
        bobbingSpeed = 0.18f;
        bobbingAmount = 0.2f;
    }


    public virtual void Update()
    {
        float waveslice = 0.0f;
        float horizontal = Input.GetAxis("Horizontal");
        float vertical = Input.GetAxis("Vertical");

        if (Mathf.Abs(horizontal) == 0 && Mathf.Abs(vertical) == 0)
        {
            timer = 0.0f;
        }
        else
        {
            // The sine is taken before timer moves forward, so the first frame of movement reads
            // sin(0) = 0 and stays at midpoint.
            waveslice = Mathf.Sin(timer);
            // timer is in radians and grows by bobbingSpeed per 1/60 second. At 0.18 that is 10.8
            // rad/s, about 1.7 bobs per second.
            timer = timer + (bobbingSpeed * (Time.deltaTime * 60));
            // Wraps the timer at 2π so it stays small during long walks.
            if ((timer > 6.2831855f))
            {
                timer = timer - 6.2831855f;
            }
        }
        if ((waveslice != 0))
        {
            float translateChange = (waveslice * bobbingAmount);
            // The input strength is clamped to at most 1. Vertical 0.3 alone gives a largest
            // offset of 0.3 × 0.2 = 0.06, while 0.5 + 0.5 gives the full 0.2.
            float totalAxes = (Mathf.Abs(horizontal) + Mathf.Abs(vertical));
            totalAxes = Mathf.Clamp(totalAxes, 0.0f, 1.0f);
            translateChange = (totalAxes * translateChange);
            float translateY = (midpoint + translateChange);

            Vector3 v = transform.localPosition;
			v.y = translateY;
			transform.localPosition = v;
        }
        else
        {
            float translateY = midpoint;
            Vector3 v = transform.localPosition;
			v.y = translateY;
			transform.localPosition = v;
        }
    }

    public virtual void Main()
    {
    }
}
