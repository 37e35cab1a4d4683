// Stand-ins for the engine's standard-asset image effects MotionBlur and GrayscaleEffect. A
// renderer is not rebuilt here, so each is a component that holds the value the game sets.
using UnityEngine;

public class MotionBlur : MonoBehaviour
{
    public float blurAmount;
}

public class GrayscaleEffect : MonoBehaviour
{
    public Texture textureRamp;
}
