/*
 * Builds time tiles by taking the first tile in TileListManager.ActionPoolList, resetting it and
 * giving it a texture and a signed number of seconds chosen by an action name. It then attaches an
 * AddTimeTileAction that carries those seconds. It also sets the unknown-state texture and makes
 * the falling state the tray state. The texture manager passed to the constructor must already
 * hold the time-tile and unknown-tile textures.
 */
using LetterMunch.TextureManagers;

namespace LetterMunch.GameObjects.TileFactories
{
    public class ActionTileFactory
    {
        private PlayScreenTextureManager _textureManager;
        /// <summary>
        /// Overwritten on every call. It holds the tile that was returned last.
        /// </summary>
        private TimeTile _timeTile;

        public ActionTileFactory(PlayScreenTextureManager textureManager)
        {
            _textureManager = textureManager;
        }

        public TimeTile CreateTimeTile(string action)
        {
            // The cast throws InvalidCastException if the first pooled tile is not a TimeTile.
            // Reset runs before any field below is set, so these settings are applied on top of
            // whatever Reset leaves.
            _timeTile = (TimeTile) TileListManager.ActionPoolList.Tiles[0];
            _timeTile.Reset();

            // Each name sets the tile texture, the falling-state texture and the seconds together.
            // Any other name, including null, falls to default and gets +5.
            switch (action)
            {
                case "TimeAdd5":
                    _timeTile.Texture = _textureManager.TimeTileAdd5.Texture;
                    _timeTile.FallingState.Texture = _textureManager.TimeTileAdd5.Texture;
                    _timeTile.SecondsToAdd = 5;
                    break;
                case "TimeMinus5":
                    _timeTile.Texture = _textureManager.TimeTileMinus5.Texture;
                    _timeTile.FallingState.Texture = _textureManager.TimeTileMinus5.Texture;
                    _timeTile.SecondsToAdd = -5;
                    break;
                case "TimeAdd10":
                    _timeTile.Texture = _textureManager.TimeTileAdd10.Texture;
                    _timeTile.FallingState.Texture = _textureManager.TimeTileAdd10.Texture;
                    _timeTile.SecondsToAdd = 10;
                    break;
                case "TimeMinus10":
                    _timeTile.Texture = _textureManager.TimeTileMinus10.Texture;
                    _timeTile.FallingState.Texture = _textureManager.TimeTileMinus10.Texture;
                    _timeTile.SecondsToAdd = -10;
                    break;
                case "TimeAdd20":
                    _timeTile.Texture = _textureManager.TimeTileAdd20.Texture;
                    _timeTile.FallingState.Texture = _textureManager.TimeTileAdd20.Texture;
                    _timeTile.SecondsToAdd = 20;
                    break;
                case "TimeMinus20":
                    _timeTile.Texture = _textureManager.TimeTileMinus20.Texture;
                    _timeTile.FallingState.Texture = _textureManager.TimeTileMinus20.Texture;
                    _timeTile.SecondsToAdd = -20;
                    break;
                default:
                    _timeTile.Texture = _textureManager.TimeTileAdd5.Texture;
                    _timeTile.FallingState.Texture = _textureManager.TimeTileAdd5.Texture;
                    _timeTile.SecondsToAdd = 5;
                    break;
            }

            // Built after the switch from the chosen seconds. For example, "TimeMinus10" gives
            // AddTimeTileAction(-10).
            _timeTile.Action = new AddTimeTileAction(_timeTile.SecondsToAdd);

            _timeTile.UnknownState.Texture = _textureManager.UnknownTile.Texture;
            // The tile texture is copied back from the falling state, and TrayState points at that
            // same falling-state object.
            _timeTile.Texture = _timeTile.FallingState.Texture;
            _timeTile.TrayState = _timeTile.FallingState;

            return _timeTile;
        }
    }
}
