/*
 * A tile movement that shifts the tile's X by Settings.TileTraySpeed each time Perform runs.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects.TileMovements
{
    public class RemoveMovement : TileMovement
    {
        private int _destinationX;
        public override void Perform(Tile tile)
        {
            tile.Position.X += Settings.TileTraySpeed;
       
        }
    }
}
