/*
 * Slides a tile right by Settings.TileTraySpeed per Perform until it reaches Destination.X, then
 * snaps it there, clears the movement and moves it from OffTileTrayList to LetterPoolList.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects

{
    public class TileTrayMovement : TileMovement
    {
        public TileTrayMovement(Vector2 destination)
        {
            Destination = destination;
        }

        public override void Perform(Tile tile)
        {
            if (tile.Position.X < Destination.X)
            {
                // The last step snaps instead of overshooting; a tile already at or past the
                // destination is left alone with its movement still set.
                if (tile.Position.X + Settings.TileTraySpeed >= Destination.X)
                {
                    tile.Position.X = Destination.X;
                    tile.Movement = null;

                    TileListManager.Transfer(tile, TileListManager.OffTileTrayList, TileListManager.LetterPoolList);
                }
                else
                {
                    tile.Position.X += Settings.TileTraySpeed;
                }
            }
        }
    }
}
