/*
 * Tile movement that fires the tile's action once, then fades the tile out by 0.02 opacity per
 * call and marks it dead and ready for removal once opacity reaches zero.
 */
using System;
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public class ActionTileMovement : TileMovement
    {
        private bool _remove = true;
        private Color _color = Color.White;

        public ActionTileMovement()
        {
        }

        public override void Perform(Tile tile)
        {
            if (_remove)
            {
                // The cast throws if the tile does not implement IActionTile; clearing _remove
                // below makes the action and the collision switch-off run only on the first call.
                IActionTile actionTile = (IActionTile)tile;
                actionTile.Action.Perform();
                tile.CheckCollision = false;
                _remove = false;
            }

            // The check runs before the decrement, so the tile is killed on the call after its
            // opacity first drops to zero or below.
            if (tile.Opacity <= 0)
            {
                tile.Alive = false;
                tile.Kill = true;
            }

            tile.Opacity -= 0.02f;
        }
    }
}
