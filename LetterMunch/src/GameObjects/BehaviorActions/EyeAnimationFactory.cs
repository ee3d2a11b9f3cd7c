/*
 * Builds scripted eye animations for one Muncher. Each of two private builders fills a list of
 * look actions (up, left and quick blinks) bound to that Muncher and wraps it in a new
 * EyeAnimation. CreateRandomAnimation picks one of the two builders with a near-even chance. Every
 * call builds fresh action objects, so returned animations share no action instances.
 */
using System;
using System.Collections.Generic;
using LetterMunch.GameObjects;
using LetterMunch.GameObjects.BehaviorActions;

namespace LetterMunch.GameObjects.BehaviorActions
{
    public class EyeAnimationFactory
    {
        /// <summary>
        /// Every action the factory creates is bound to this Muncher.
        /// </summary>
        Muncher _muncher;
        /// <summary>
        /// Created once per factory, so repeated picks draw from one sequence.
        /// </summary>
        Random _random;

        public EyeAnimationFactory(Muncher muncher)
        {
            _muncher = muncher;
            _random = new Random();
        }


        /// <summary>
        /// Ten actions in fixed order, two of them quick blinks; each integer argument is passed to
        /// its action unchanged.
        /// </summary>
        private EyeAnimation CreateAnimation1()
        {
            var actions = new List<LookAction>();

            actions.Add(new UpLookAction(_muncher, 120));
            actions.Add(new LeftLookAction(_muncher, 60));
            actions.Add(new UpLookAction(_muncher, 40));
            actions.Add(new BlinkLookAction(_muncher, BlinkDuration.Quick));
            actions.Add(new UpLookAction(_muncher, 60));
            actions.Add(new LeftLookAction(_muncher, 80));
            actions.Add(new UpLookAction(_muncher, 40));
            actions.Add(new LeftLookAction(_muncher, 50));
            actions.Add(new BlinkLookAction(_muncher, BlinkDuration.Quick));
            actions.Add(new LeftLookAction(_muncher, 90));

            return new EyeAnimation()
            {
                Actions = actions,
            };
        }

        /// <summary>
        /// Fourteen actions in fixed order, three of them quick blinks.
        /// </summary>
        private EyeAnimation CreateAnimation2()
        {
            var actions = new List<LookAction>();

            actions.Add(new UpLookAction(_muncher, 80));
            actions.Add(new LeftLookAction(_muncher, 90));
            actions.Add(new UpLookAction(_muncher, 120));
            actions.Add(new LeftLookAction(_muncher, 60));
            actions.Add(new BlinkLookAction(_muncher, BlinkDuration.Quick));
            actions.Add(new LeftLookAction(_muncher, 60));
            actions.Add(new UpLookAction(_muncher, 90));
            actions.Add(new BlinkLookAction(_muncher,BlinkDuration.Quick));
            actions.Add(new UpLookAction(_muncher, 120));
            actions.Add(new LeftLookAction(_muncher, 45));
            actions.Add(new UpLookAction(_muncher, 90));
            actions.Add(new LeftLookAction(_muncher, 40));
            actions.Add(new UpLookAction(_muncher, 40));
            actions.Add(new BlinkLookAction(_muncher,BlinkDuration.Quick));

            return new EyeAnimation()
            {
                Actions = actions,
            };
        }

        public EyeAnimation CreateRandomAnimation()
        {
            // Next(1, 100) returns 1 to 99, so 1 to 50 picks the first animation (50 of 99
            // outcomes) and 51 to 99 the second (49 of 99).
            int animationType = _random.Next(1, 100);

            if (animationType <= 50)
                return CreateAnimation1();
            else
                return CreateAnimation2();
        }
    }
}
