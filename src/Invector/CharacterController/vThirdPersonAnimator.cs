/*
 * Turns inherited motor state into animation and movement speed. UpdateAnimator crossfades between
 * idle, walk and run from speed, but only while Flying and with an enabled animator.
 * OnAnimatorMove, Unity's root-motion callback, acts only when grounded: it sorts input into walk,
 * run or sprint tiers and passes the matching speed to ControlSpeed. Strafing and free movement
 * each use their own set of speeds.
 */
using UnityEngine;

namespace Invector.CharacterController
{
    public abstract class vThirdPersonAnimator : vThirdPersonMotor
    {
        #region ThirdPersonAnimator Methods

        // handle the Animator parameters       
        public virtual void UpdateAnimator()
        {
            if (animator == null || !animator.enabled) return;

            if (Flying)
            {


                // Speed above 0.5 runs, speed up to 0.5 walks, and zero or below idles.
                if (speed > 0)
                {
                    if (speed > 0.5)
                    {
                        animator.CrossFade("run");

                    }
                    else
                    {
                        animator.CrossFade("walk");

                    }

                }
                else
                {
                    animator.CrossFade("idle");

                }
            }
        }

        public void OnAnimatorMove()
        {
            // change the RigidBody speed according to your animation speed and direction 
            if (isGrounded)
            {
                // Example: direction -0.3 and speed 0.4 give 0.7; sprinting raises sprintSpd to
                // 1.05, which selects strafeSprintSpeed.
                float velocityMagnitude = Mathf.Abs(direction) + Mathf.Abs(speed);
                velocityMagnitude = Mathf.Clamp(velocityMagnitude, 0, 1f);
                var sprintSpd = (isSprinting ? 1.5f : 1f) * Mathf.Clamp(velocityMagnitude, 0, 1f);

                if (isStrafing)
                {
                    // The magnitude is capped at 1, so only sprinting can reach the top tier.
                    if (sprintSpd <= 0.5f)
                    {
                        ControlSpeed(strafeWalkSpeed);
                    }
                    else if (sprintSpd > 0.5f && sprintSpd <= 1f)
                    {
                        ControlSpeed(strafeRunningSpeed);
                    }
                    else
                    {
                        ControlSpeed(strafeSprintSpeed);
                    }
                }
                else if (!isStrafing)
                {
                    // Free movement tests raw speed instead, so only speed above 1 selects
                    // freeSprintSpeed.
                    if (speed <= 0.5f)
                    {
                        ControlSpeed(freeWalkSpeed);
                    }
                    else if (speed > 0.5 && speed <= 1f)
                    {
                        ControlSpeed(freeRunningSpeed);
                    }
                    else
                    {
                        ControlSpeed(freeSprintSpeed);
                    }
                }
            }
        }

        #endregion
    }
}
