/*
 * Each tile added here is first stored by the base list and then given a new NewTileTrayMovement,
 * which receives the first tray slot position and the shared play screen state.
 */
using Microsoft.Xna.Framework;
using LetterMunch.Screens;

namespace LetterMunch.GameObjects
{
    /// <summary>
    /// Moves new tiles into the word tray.
    /// </summary>
    public class AddToTileTrayTileList : TileList
    {
        private readonly PlayScreenState _screenState;

        public AddToTileTrayTileList(PlayScreenState screenState)
            : base(10)
        {
            this._screenState = screenState;
        }

        public override void Add(Tile tile)
        {
                base.Add(tile);
                tile.Movement = new NewTileTrayMovement(Settings.Slot1Position, _screenState);
        }
    }
}
