using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.Screens;

namespace LetterMunch.GameObjects
{
    /// <summary>
    /// Performs tile actions for the time tile and adds time to the scoreboard.
    /// </summary>
    public class TimeTileMovement : TileMovement
    {
        private PlayScreenState _playScreenState;
        /// <summary>
        /// Reference for the working
        /// </summary>
        private TimeTile timeTile;
        /// <summary>
        /// The time bonus is added once per movement instance, even though Perform is called again
        /// every frame while the tile fades.
        /// </summary>
        private bool _remove = true;
        private Color _color = Color.White;

        /// <summary>
        /// Holds the play screen state which is passed to the points manager to add the time points
        /// </summary>
        public TimeTileMovement(PlayScreenState screenState)
        {
            this._playScreenState = screenState;
        }

        /// <summary>
        /// Transfers a time based tile to the off tray and into the pool after the time points has been added to
        /// the scoreboard temporarily.
        /// </summary>
        /// <param name="tile"></param>
        public override void Perform(Tile tile)
        {
            if (this._remove == true)
            {
                timeTile = (TimeTile)tile;
                this._playScreenState.PointsManager.AddTimeTileTimeDisplay((int)timeTile.SecondsToAdd);
                // The cast to int drops any fraction of SecondsToAdd, both in the display and in
                // the timer.
                Scoreboard.Timer += (int)timeTile.SecondsToAdd;
                TileListManager.Transfer(tile, TileListManager.TileTrayList, TileListManager.OffTileTrayList);
                this._remove = false;
            }
            // Each frame lowers opacity by 0.02, so after about 50 frames the tile is sent from
            // the off-tray list to the action pool.
            if (tile.Opacity <= 0.0f)
            {
                tile.Alive = false;
                TileListManager.Transfer(tile, TileListManager.OffTileTrayList, TileListManager.ActionPoolList);
            }
            tile.Opacity -= 0.02f;
        }
    }
}
