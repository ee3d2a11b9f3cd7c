/*
 * Counts down from a whole-second total by elapsed game time and exposes the whole seconds left;
 * Tick returns false once under 0.3 seconds remain.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch
{
    public class CountdownTimer
	{
		private double seconds_ = 0;

		public CountdownTimer(int totalSeconds)
		{
			SecondsRemaining = totalSeconds;
			seconds_ = totalSeconds;
		}

		public int SecondsRemaining { get; private set; }

        public bool Tick(GameTime gameTime)
		{
			seconds_ -= gameTime.ElapsedGameTime.TotalSeconds;
			SecondsRemaining = (int)seconds_;
			return seconds_ >= .3;
		}
	}
}
