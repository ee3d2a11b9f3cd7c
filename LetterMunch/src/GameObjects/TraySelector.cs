/*
 * Moves a selection cursor along the shared tray list TileListManager.TileTrayList.Tiles, reading
 * input actions from ScreenState, which must be assigned before Update. The selection is kept in
 * the tiles' IsSelected flags, and GetSelectedTileIndex recovers it on demand. Each Update revives
 * the cursor when tiles exist and applies at most one throttled move. On select it hands a letter
 * tile to the word tray or flags any other tile for removal, then selects a neighbour and parks
 * the cursor on the selected tile.
 */
using LetterMunch.Inputs.GameActions;
using LetterMunch.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;
using System.Linq;

namespace LetterMunch.GameObjects
{
    public class TraySelector : Sprite
    {
        /// <summary>
        /// Starts false and is cleared by every SelectTile call; Update sets it back once
        /// _inputTimer passes 16, so moves are at least 17 active frames apart, and the first move
        /// waits that long too.
        /// </summary>
        private bool _okToMove;
        private Vector2 _tileOffset;
        private WordTray _wordTray;
        int _inputTimer = 0;
        private PlayScreenState _screenState;
        public PlayScreenState ScreenState
        {
            get { return _screenState; }
            set { _screenState = value; }
        }

        /// <summary>
        /// By index, Left goes to index + 1 and Right to index - 1; EndLeft jumps to the last index
        /// and EndRight to index 0.
        /// </summary>
        enum SelectDirection { Left, Right, EndLeft, EndRight }

        public TraySelector(WordTray wordTray)
        {
            _wordTray = wordTray;
            this.DrawLayerIndex = 100;
            TextureScale = Settings.SelectorScale;
            _tileOffset = Settings.SelectorTileOffset;
        }

        public TraySelector(Texture2D loadedTexture, WordTray wordTray)
            : base(loadedTexture)
        {
            _wordTray = wordTray;
            TextureScale = Settings.SelectorScale;
            this.DrawLayerIndex = 100;
            _tileOffset = Settings.SelectorTileOffset;
        }

        public override void Update(GameTime gameTime)
        {
            List<Tile> tileList = TileListManager.TileTrayList.Tiles;
            // Tiles in the tray bring the cursor back to life even after Update turned it off.
            if (tileList.Count > 0)
            {
                if (!this.Alive) this.Alive = true;
            }

            // With no tiles the cursor stays off, and the rest, including the move timer, is
            // skipped.
            if (!this.Alive) return;
            
            // Each action gets its own check, but the first move clears _okToMove, so at most one
            // move happens per frame.
            if (ScreenState.InputActions.Contains(ScreenInputAction.PlayScreen_TrayLeft))
            {
                if(_okToMove) SelectTile(SelectDirection.Left);
            }

            if (ScreenState.InputActions.Contains(ScreenInputAction.PlayScreen_TrayRight))
            {
                if (_okToMove) SelectTile(SelectDirection.Right);
            }

            if (ScreenState.InputActions.Contains(ScreenInputAction.PlayScreen_TrayEndLeft))
            {
                if (_okToMove) SelectTile(SelectDirection.EndLeft);
            }

            if (ScreenState.InputActions.Contains(ScreenInputAction.PlayScreen_TrayEndRight))
            {
                if (_okToMove) SelectTile(SelectDirection.EndRight);
            }

            if (ScreenState.InputActions.Contains(ScreenInputAction.PlayScreen_Select))
            {
                // Nothing selected: return before repositioning and before the timer advances.
                if (tileList.Where(t => t.IsSelected).Count() == 0) return;

                int index = GetSelectedTileIndex();

                Tile selectedTile = tileList[index];
                // Example with three tiles: selecting index 1 moves the selection to 2, and
                // selecting index 2 moves it to 1; selecting the only tile leaves none selected,
                // so the cursor turns off.
                bool wasTile = false;

                // Letter tiles stay alive and go to the word tray below; any other tile is flagged
                // for removal.
                if (selectedTile is LetterTile)
                {
                    selectedTile.IsSelected = false;
                    wasTile = true;
                }
                else
                {
                    selectedTile.IsSelected = false;
                    selectedTile.Alive = false;
                    selectedTile.Kill = true;
                }

                // If this wasn't the last tile in the list
                if (tileList.Count - 1 > index)
                {
                    // Select the next tile in the list, but only if this wasn't the last tile in the list.
                    tileList[index + 1].IsSelected = true;
                }
                else
                {
                    // If selected tile was not first in the list
                    if (index != 0)
                        tileList[index - 1].IsSelected = true;
                }

                // The hand-off comes after the neighbour is selected, which uses the index taken
                // before it.
                if (wasTile)
                    _wordTray.AddTile((LetterTile)selectedTile);

                // If no tiles remain, end this selector
                if (tileList.Where(t => t.IsSelected).Count()
                 == 0) this.Alive = false;
            }

            // After all that, if any tile still remains selected
            if (tileList.Where(t => t.IsSelected).Count() > 0)
            {
                // Grab that tile and set the selector's position to its position
                this.Position = tileList.Where(t => t.IsSelected).First().Position + _tileOffset;

            }
            else
            {
                // If tile list contains at least one tile after all this, set first tile to selected
                if(tileList.Count > 0)
                {
                    // Tile 0 is reselected for later, yet the cursor still turns off this frame;
                    // the next Update revives it because tiles remain.
                    tileList[0].IsSelected = true;
                }
                this.Alive = false;
            }

            // Counts only while moves are blocked; on the 17th count it passes 16, resets and
            // allows moves again.
            if (!_okToMove) _inputTimer++;
            if(_inputTimer > 16)
            {
                _inputTimer = 0;
                _okToMove = true;
            }
        }

        /// <summary>
        /// Returns the first selected index, or 0 when none is selected, so callers get tile 0 as
        /// the fallback.
        /// </summary>
        int GetSelectedTileIndex()
        {
            List<Tile> tileList = TileListManager.TileTrayList.Tiles;
            int index = 0;
            for (int i = 0; i < tileList.Count; i++)
            {
                if (tileList[i].IsSelected)
                {
                    index = i;
                    break;
                }
            }
            return index;
        }

        void SelectTile(SelectDirection direction)
        {
            List<Tile> tileList = TileListManager.TileTrayList.Tiles;
            int index = GetSelectedTileIndex();

            // Cleared before the edge checks, so a refused move at either end still starts the
            // wait.
            _okToMove = false;

            if (direction == SelectDirection.Left) // Select the tile to the right of the current tile
            {
                if (index == tileList.Count - 1) return; // Don't select if this is the last tile in the list
                tileList[index].IsSelected = false;
                tileList[index + 1].IsSelected = true;
                this.Position = tileList[index + 1].Position + _tileOffset;
            }

            if (direction == SelectDirection.Right) // Select the tile to the left of the current tile
            {
                if (index == 0) return;
                tileList[index].IsSelected = false;
                tileList[index - 1].IsSelected = true;
                this.Position = tileList[index - 1].Position + _tileOffset;
            }

            // End jumps need no bounds check: they deselect the current tile and select the far
            // end, which can be the same tile.
            if (direction == SelectDirection.EndLeft)
            {
                tileList[index].IsSelected = false;
                int end = tileList.Count - 1;
                tileList[end].IsSelected = true;
                this.Position = tileList[end].Position + _tileOffset;
            }

            if (direction == SelectDirection.EndRight)
            {
                tileList[index].IsSelected = false;
                tileList[0].IsSelected = true;
                this.Position = tileList[0].Position + _tileOffset;
            }

        }
    }
}
