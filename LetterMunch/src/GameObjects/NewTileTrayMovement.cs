/*
 * Moves a tile rightwards into the tile tray while holding the play screen's sphincter open. On
 * arrival it snaps the tile to the destination, closes the sphincter, gives action and time tiles
 * their follow-up movement, switches the tile to its tray state and transfers it to the tray list.
 */
using Microsoft.Xna.Framework;
using LetterMunch.Screens;

namespace LetterMunch.GameObjects
{
    public class NewTileTrayMovement : TileMovement
    {
        private PlayScreenState _screenState;
        private Sphincter _sphincter;
        private CollisionDetector _collisionDetector = new CollisionDetector();

        public NewTileTrayMovement(Vector2 destination, PlayScreenState screenState)
        {
            Destination = destination;
            _sphincter = screenState.Sphincter;
            _screenState = screenState;
        }

        public override void Perform(Tile tile)
        {
            // Open is called only when IsOpen is false, so calling Perform each frame does not
            // reopen it.
            if (!_sphincter.IsOpen) _sphincter.Open();

            // A tile already at or past the destination X is left unmoved.
            if (tile.Position.X < Destination.X)
            {
                // reach the destination
                if (tile.Position.X + Settings.TileTraySpeed >= Destination.X)
                {
                    tile.Position.X = Destination.X;
                    tile.Movement = null;

                    _sphincter.Close();

                    // Time tiles are excluded here because they get TimeTileMovement below; tiles
                    // of neither kind keep the null Movement set above.
                    if (tile is IActionTile && !(tile is TimeTile))
                    {
                        tile.Movement = new ActionTileMovement();
                    }

                    if (tile is TimeTile)
                    {
                        tile.Movement = new TimeTileMovement(_screenState);
                    }

                    tile.CurrentState = tile.TrayState;

                    TileListManager.Transfer(tile, TileListManager.AddToTileTrayList, TileListManager.TileTrayList);
                }
                else
                {
                    tile.Position.X += Settings.TileTraySpeed;
                }
            }
        }
    }
}
