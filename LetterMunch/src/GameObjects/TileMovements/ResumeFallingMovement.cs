using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects.TileMovements
{
    public class ResumeFallingMovement : TileMovement
    {
        private int _fallCounter;

        public ResumeFallingMovement()
        {
            Destination.Y = Settings.GroundY;
            _fallCounter = 20;
        }

        public override void Perform(Tile tile)
        {
            // The step speeds up as the counter falls: 1 pixel per step for the first 9 steps, 2
            // for the next 8, then the normal letter speed.
            int accel = Settings.LetterSpeed;

            if (_fallCounter > 11)
                accel = 1;

            if (_fallCounter > 3 && _fallCounter <= 11)
                accel = 2;

            tile.Position.Y += accel;

            _fallCounter--;

            // Stops once the tile's bottom edge reaches the ground, measured from its top-left
            // position, and removes the tile instead of leaving it at rest.
            if (tile.Position.Y >= Destination.Y - tile.Texture.Height)
            {
                tile.Alive = false;
                tile.Kill = true;
                tile.Movement = null;
            }
        }
    }
}
