/*
 * Base for tile movements; subclasses apply their effect to the given tile in Perform.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public abstract class TileMovement
    {
		public Vector2 Destination;

        public abstract void Perform(Tile tile);
    }
}
