/*
 * An animation that only stores its start value; its Perform takes the animatable object and
 * changes nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.Animations
{
    public class ClockAnimation : Animation
    {
        public ClockAnimation(int animationStart)
        {
            AnimationStart = animationStart;
        }

        public override void Perform(IAnimatable animationObject)
        {
        }
    }
}
