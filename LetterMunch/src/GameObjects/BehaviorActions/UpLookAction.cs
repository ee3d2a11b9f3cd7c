/*
 * Look action that first hides the muncher's current eyes, then counts down the given duration and
 * marks itself completed.
 */
namespace LetterMunch.GameObjects.BehaviorActions
{
    public class UpLookAction : LookAction
    {
        private int _counter;

        public UpLookAction(Muncher muncher, int duration)
            : base(muncher)
        {
            _counter = duration;
        }

        public override void Perform()
        {
            if (Muncher.CurrentEyes.Alive)
                Muncher.CurrentEyes.Alive = false;
            else
            {
                // With duration 3 and the eyes staying hidden, the counter goes 3, 2, 1, 0 and
                // Completed is set on the fourth call after the hiding call; the counter keeps
                // decrementing afterwards.
                if (_counter <= 0)
                {
                    Completed = true;
                }

                _counter--;
            }
        }
    }
}
