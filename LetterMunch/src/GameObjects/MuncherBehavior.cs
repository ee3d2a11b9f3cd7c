/*
 * Drives a muncher's eye movements: each Behave call runs one step of the current eye animation,
 * and once that animation reports completion a new random one from the factory replaces it.
 */
using Microsoft.Xna.Framework;
using LetterMunch.GameObjects.BehaviorActions;

namespace LetterMunch.GameObjects
{
    public class MuncherBehavior
    {
        private Muncher _muncher;
        private EyeAnimationFactory _eyeAnimationFactory;
        private EyeAnimation _currentEyeAnimation;

        public MuncherBehavior(Muncher muncher)
        {
            _muncher = muncher;
            _eyeAnimationFactory = new EyeAnimationFactory(muncher);
            // Creating the first animation here keeps _currentEyeAnimation non-null for the first
            // Look call.
            _currentEyeAnimation = _eyeAnimationFactory.CreateRandomAnimation();

        }

        public void Behave()
        {
            Look();
        }

        private void Look()
        {
            // The check comes before Perform, so a completed animation is replaced and the new one
            // gets its first step in the same call.
            if (_currentEyeAnimation.Completed)
            {
                _currentEyeAnimation = _eyeAnimationFactory.CreateRandomAnimation();
            }

            _currentEyeAnimation.Perform();
        }
    }
}
