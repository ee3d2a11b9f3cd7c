/*
 * Moves an object by at most one unit per axis per call, once the call count reaches
 * AnimationStart, until the requested displacement is used up. For example, a movement of (3,
 * -1.5) moves by (1, -1), then (1, -0.5), then (1, 0), and completes on the third moving call.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.Animations
{
    public class MoveAnimation : Animation
    {
        Vector2 _movement;
        int _movementXFactor = 1;
        int _movementYFactor = 1;
        int _speed = 1;
        public Vector2 Offset;

        public MoveAnimation(int animationStart, Vector2 desiredMovement)
        {
            AnimationStart = animationStart;
            _movement = desiredMovement;

            // The sign factors set only the first Offset value. Perform replaces Offset with a
            // clamped step on every moving call.
            if (desiredMovement.X < 0) _movementXFactor = -1;
            if (desiredMovement.Y < 0) _movementYFactor = -1;
            if (desiredMovement.X == 0) _movementXFactor = 0;
            if (desiredMovement.Y == 0) _movementYFactor = 0;

            Offset = new Vector2((_speed * _movementXFactor), (_speed * _movementYFactor));
        }

        public override void Perform(IAnimatable animationObject)
        {
            if (Completed) return;

            _counter++;

            if (_counter >= AnimationStart)
            {
                // Each axis stops once its own movement is used up; a last step under one unit
                // takes what is left, so both reach zero.
                Offset = Vector2.Clamp(_movement, new Vector2(-_speed), new Vector2(_speed));
                animationObject.AnimationPosition += Offset;
                _movement -= Offset;
            }

            // This check runs even before the start count is reached, so a zero movement completes
            // on the first call without moving.
            if (_movement == Vector2.Zero)
                Completed = true;
        }
    }
}
