/*
 * Lets animation code read and set an object's position and opacity.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.Animations
{
    public interface IAnimatable
    {
        Vector2 AnimationPosition { get; set; }
        float Opacity { get; set; }
    }
}
