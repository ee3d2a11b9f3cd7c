/*
 * Fades an object out by lowering Opacity 0.02 per Perform call once the call count reaches
 * AnimationStart, then marks itself Completed at zero and ignores later calls.
 */
namespace LetterMunch.Animations
{
	public class FadeAnimation : Animation
	{
        public FadeAnimation(int animationStart)
		{
			AnimationStart = animationStart;
		}

        public override void Perform(IAnimatable animationObject)
        {
			if (Completed)
				return;

			_counter++;
			if (_counter >= AnimationStart)
				animationObject.Opacity -= .02f;

			if (animationObject.Opacity <= 0f)
				Completed = true;
        }
    }
}
