/*
 * Base for per-frame animations on an IAnimatable, with a start frame and a completion flag.
 */
namespace LetterMunch.Animations
{
	public abstract class Animation
	{
		protected int _counter;

		public abstract void Perform(IAnimatable animationObject);

		public bool Completed { get; set; }

		public int AnimationStart { get; set; }
	}
}
