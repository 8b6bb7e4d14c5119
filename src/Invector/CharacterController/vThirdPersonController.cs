/*
 * Runs the inherited UpdateAnimator each time the engine sends Update.
 */
namespace Invector.CharacterController
{
    public class vThirdPersonController : vThirdPersonAnimator
    {
        protected virtual void Update()
        {
            UpdateAnimator();
        }
    }
}
