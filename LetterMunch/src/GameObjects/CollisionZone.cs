/*
 * A named hit rectangle that follows a base position at a fixed offset; it only moves when
 * SetPosition is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class CollisionZone
    {
        public Rectangle Rectangle;
        public Vector2 Offset;
        public string Name;

        public void SetPosition(Vector2 basePosition)
        {
            // Casts truncate toward zero: base (10.7, 5) with offset (2, -0.9) gives (12, 4). The
            // size is unchanged.
            Rectangle.Location = new Point(
                (int)(basePosition.X + Offset.X),
                (int)(basePosition.Y + Offset.Y));
        }
    }
}
