// Stand-in for the engine's standard-asset character controller script CharacterMotor. It sets
// inputMoveDirection from the Horizontal and Vertical axes in the player's facing, and moves the
// player by it.
using UnityEngine;

public class CharacterMotor : MonoBehaviour
{
    public Vector3 inputMoveDirection;
    public float speed = 6;

    void Update()
    {
        inputMoveDirection = transform.rotation * new Vector3(Input.GetAxis("Horizontal"), 0, Input.GetAxis("Vertical"));
        transform.position += inputMoveDirection * speed * Time.deltaTime;
    }
}
