/*
 * Drops a tile by Settings.LetterSpeed on each Perform until it lands on the ground line, then
 * marks it dead, clears its movement and returns it to the letter pool or the action pool by its
 * type.
 */
namespace LetterMunch.GameObjects
{
    public class FallingMovement : TileMovement
    {
        public FallingMovement()
        {
            Destination.Y = Settings.GroundY;
        }

        public override void Perform(Tile tile)
        {
            tile.Position.Y += Settings.LetterSpeed;

            // Draw uses a zero origin, so Position is the tile's top edge; subtracting the texture
            // height stops the tile once its bottom reaches GroundY.
            if (tile.Position.Y >= Destination.Y - tile.Texture.Height)
            {
                tile.Alive = false;
                tile.Movement = null;

                if (tile is LetterTile)
                {
                    TileListManager.Transfer(tile, TileListManager.FallingList, TileListManager.LetterPoolList);
                }
                else
                {
                    TileListManager.Transfer(tile, TileListManager.FallingList, TileListManager.ActionPoolList);
                }
            }
        }
    }
}
