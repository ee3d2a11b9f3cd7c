/*
 * Defines look actions that act on a Muncher one step per Perform call and raise Completed when
 * done. The blink action swaps the muncher's current eyes to its closed eyes, keeps them alive for
 * a set number of calls, then hides them and completes. Callers keep calling Perform until
 * Completed is true.
 */
namespace LetterMunch.GameObjects.BehaviorActions
{
    public abstract class LookAction
    {
        private Muncher _muncher;

        public bool Completed;

        public LookAction(Muncher muncher)
        {
            Muncher = muncher;
        }

        public Muncher Muncher
        {
            get { return _muncher; }
            private set { _muncher = value; }
        }

        public abstract void Perform();
    }

    public class BlinkLookAction : LookAction 
    {
        private BlinkDuration _duration;

        public BlinkLookAction(Muncher muncher, BlinkDuration duration) : base(muncher)
        {
            SetCounter(duration);
        }

        private int _counter;

        /// <summary>
        /// Quick gives 10 calls with the eyes closed; any other duration gives 30.
        /// </summary>
        private void SetCounter(BlinkDuration duration)
        {
            if (duration == BlinkDuration.Quick)
            {
                _counter = 10;
            }
            else
            {
                _counter = 30;
            }
        }

        public override void Perform()
        {
            // Once the count is spent, every further call repeats this finishing step.
            if (_counter <= 0)
            {
                Muncher.CurrentEyes.Alive = false;
                Completed = true;
                return;
            }


            if (Muncher.CurrentEyes != Muncher.EyesClosed)
            {
                Muncher.CurrentEyes = Muncher.EyesClosed;
            }
            if (Muncher.CurrentEyes.Alive == false)
            {
                Muncher.CurrentEyes.Alive = true;
            }

            _counter--;


        }
    }
}
