/*
 * Holds the character's movement flags, inputs, and walk, run and sprint speeds; ControlSpeed sets
 * the first Rigidbody's velocity to forward times a speed, so 4 gives (0, 0, 4) when forward is
 * +z.
 */
using UnityEngine;

namespace Invector.CharacterController
{
    public abstract class vThirdPersonMotor : MonoBehaviour
    {
        public Animation animator;

        public bool Flying, isGrounded, isStrafing, isSprinting;
        public float speed, direction;

        public float freeWalkSpeed = 2f, freeRunningSpeed = 4f, freeSprintSpeed = 6f;
        public float strafeWalkSpeed = 1.5f, strafeRunningSpeed = 3f, strafeSprintSpeed = 5f;

        public void ControlSpeed(float velocity)
        {
            GetComponent<Rigidbody>().velocity = transform.forward * velocity;
        }
    }
}
