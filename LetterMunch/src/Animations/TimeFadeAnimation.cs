/*
 * Fades an object out by lowering its opacity by 0.02 per call once the start count is reached. It
 * completes when opacity reaches zero.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.Animations
{
    public class TimeFadeAnimation : Animation
    {
        int _addedSeconds;

        public TimeFadeAnimation(int animationStart, int secondsToAdd)
        {
            AnimationStart = animationStart;
            _addedSeconds = secondsToAdd;
        }

        public override void Perform(IAnimatable animationObject)
        {
            if (Completed) return;

            _counter++;

            if (_counter >= AnimationStart)
            {
                // Starting from an opacity of 1, the fade takes 50 calls after the start count is
                // reached.
                animationObject.Opacity -= .02f;
            }

            // This check runs before the start count is reached too, so an object already at zero
            // opacity completes at once.
            if (animationObject.Opacity <= 0)
                Completed = true;
        }
    }
}
