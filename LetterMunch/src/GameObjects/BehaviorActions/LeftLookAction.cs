/*
 * Counts down Perform calls while keeping the Muncher's left-facing eyes current and visible, then
 * hides them and marks the action completed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.GameObjects;

namespace LetterMunch.GameObjects.BehaviorActions
{
    public class LeftLookAction : LookAction
    {
        private int _counter;

        public LeftLookAction(Muncher muncher, int duration)
            : base(muncher)
        {
            _counter = duration;
        }

        public override void Perform()
        {
            // With a duration of 3, three calls show the eyes and the fourth ends the action; a
            // duration of zero or less ends it on the first call.
            if (_counter <= 0)
            {
                Muncher.CurrentEyes.Alive = false;
                Completed = true;
                return;
            }

            if (Muncher.CurrentEyes != Muncher.EyesLeft)
            {
                Muncher.CurrentEyes = Muncher.EyesLeft;
            }

            if (!Muncher.CurrentEyes.Alive)
            {
                Muncher.CurrentEyes.Alive = true;
            }
            
            _counter--;
        }
    }
}
