/*
 * Spawns falling tiles for the play screen. The constructor builds the four weighted shuffle lists
 * and fills the shared letter and action pools through InitPool. Each Rain call draws a tile type,
 * then either a letter and a score type or a time action. It creates the tile through the matching
 * factory, gives it a random x at y 0, and moves it from its pool into
 * TileListManager.FallingList, sometimes in its unknown state. The latest picks and tiles stay in
 * fields between calls.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using LetterMunch.GameObjects;
using LetterMunch.GameObjects.TileFactories;
using LetterMunch.Screens;
using LetterMunch.TextureManagers;
using Microsoft.Xna.Framework;

namespace LetterMunch.Rainmaker
{
    public class RainCloud
    {
        /// <summary>
        /// Picks are uniform over entries, so a key that appears more often in a list is drawn more
        /// often.
        /// </summary>
        private List<string> _tileList;
        private List<string> _letterList;
        private List<string> _actionList;
        private List<string> _letterScoresList;

        private Random _positionRandom;
        private Random _unknownRandom;
        private Random _unknownPositionRandom;

        private LetterTileFactory _letterTileFactory;
        private ActionTileFactory _actionTileFactory;

        private PlayScreen _playScreen;

        private LetterTile _newLetter;
        private string letter;
        string scoreType;

        private string action;

        private Tile _newAction;

        private string _tileType;
        private string _letter;

        public RainCloud(PlayScreen playScreen)
        {
            _tileList = new TileShuffleListFactory().Create();

            _letterList = new LetterTileShuffleListFactory().Create();

            _actionList = new ActionTileShuffleListFactory().Create();

            _letterScoresList = new LetterTileScoreShuffleListFactory().Create();

            _playScreen = playScreen;
            _positionRandom = new Random();
            _unknownRandom = new Random();
            _unknownPositionRandom = new Random();

			_letterTileFactory = new LetterTileFactory(playScreen.TextureManager);
			_actionTileFactory = new ActionTileFactory(playScreen.TextureManager);

			// InitPool adds to the static pools, so each RainCloud built, or each extra InitPool
			// call, adds another 40 letter tiles and 10 action tiles.
			InitPool();
        }

        /// <summary>
        /// Creates tile pools
        /// </summary>
        public void InitPool()
        {
            // Letters must cover the entire maximum number of possible unknown tiles because unknown tiles
            // pull from the letter pool instead of having their own pool.
            for (int i = 0; i < 40; i++)
            {
                TileListManager.LetterPoolList.Add(new LetterTile());
            }

            // Needs to be at least 10 entries to accommodate max time tiles.
            for (int i = 0; i < 10; i++)
            {
                TileListManager.ActionPoolList.Add(new TimeTile(_playScreen.TextureManager.TimeTileAdd5.Texture, 5));
            }
        }

        /// <summary>
        /// Creates new tiles to fall based on shuffle lists Letter and Action
        /// </summary>
		public void Rain()
		{
			// Ordering by fresh GUIDs and taking the first gives a uniform pick over all entries,
			// at the cost of sorting the whole list on each call.
			_tileType = _tileList.OrderBy(a => Guid.NewGuid()).Take(1).Single();

			bool showUnknown = false;
			// Next(1, 100) returns 1 to 99, so values 90 to 99 are 10 of 99 outcomes, about a 10%
			// chance of an unknown tile; this roll happens before the pool check.
			if (_unknownRandom.Next(1, 100) >= 90)
				showUnknown = true;

			// No letter tiles left in the pool, so just return without making a tile.
            // Will try again next frame/keyboard strike
			if (TileListManager.LetterPoolList.Tiles.Count == 0)
				return;

            // Only the letter pool is checked above, and that check gates action tiles too. Any
            // type key other than Letter takes the action branch.
            if (_tileType == ShuffleListKeys.Tiles.Letter)
            {
                _letter = _letterList.OrderBy(a => Guid.NewGuid()).Take(1).Single();
                _newLetter = _letterTileFactory.Create(_letter);
                scoreType = _letterScoresList.OrderBy(a => Guid.NewGuid()).Take(1).Single();

				if (!showUnknown)
				    _newLetter.Position = GetRandomPosition();
				else
					_newLetter.Position = GetRandomUnknownPosition();
                
				TileListManager.Transfer(_newLetter, TileListManager.LetterPoolList, TileListManager.FallingList);

				if (showUnknown)
					_newLetter.CurrentState = _newLetter.UnknownState;

                // Star tiles and unknown tiles score as Normal, whatever a reused tile held before.
                if (_newLetter.Text != "*" && !showUnknown)
                    SetLetterTileScoreType(_newLetter, scoreType);
                else
                    _newLetter.ScoreType = LetterTile.ScoringType.Normal;
            } 
                
            else
            {
                // Same uniform GUID pick, over the 60 weighted action keys; the factory builds the
                // time tile for the chosen key.
                action = _actionList.OrderBy(a => Guid.NewGuid()).Take(1).Single();
                _newAction = _actionTileFactory.CreateTimeTile(action);

				if (!showUnknown)
					_newAction.Position = GetRandomPosition();
				else
					_newAction.Position = GetRandomUnknownPosition();

				TileListManager.Transfer(_newAction, TileListManager.ActionPoolList, TileListManager.FallingList); 

				if (showUnknown)
					_newAction.CurrentState = _newAction.UnknownState;
			}
        }

        /// <summary>
        /// Moves tiles above the playable area
        /// </summary>
        private Vector2 GetRandomPosition()
        {
            // Random.Next excludes its upper bound, so x runs from the left bound to one less than
            // the right bound.
            int value = _positionRandom.Next(Settings.FallingTilesLeftBounds, Settings.FallingTilesRightBounds);
            return new Vector2(value, 0);
        }

        /// <summary>
        /// Moves tiles above the playable area
        /// </summary>
        private Vector2 GetRandomUnknownPosition()
        {
            // Same range as GetRandomPosition, drawn from its own generator.
            int value = _unknownPositionRandom.Next(Settings.FallingTilesLeftBounds, Settings.FallingTilesRightBounds);
            return new Vector2(value, 0);
        }

        /// <summary>
        /// Letter multipliers change Points in place, so a 3-point tile becomes 6 on DoubleLetter
        /// or 9 on TripleLetter. Word multipliers set only the falling texture and ScoreType and
        /// leave Points as they are. Normal sets only ScoreType, and an unmatched key changes
        /// nothing.
        /// </summary>
        private void SetLetterTileScoreType(LetterTile tile, string scoreType)
        {
            if(scoreType == ShuffleListKeys.LetterTileScoreType.Normal)
            {
                tile.ScoreType = LetterTile.ScoringType.Normal;
            }
            if(scoreType == ShuffleListKeys.LetterTileScoreType.DoubleLetter)
            {
                tile.Points *= 2;
                tile.FallingState.Texture = tile.DoubleLetterTexture;
                tile.ScoreType = LetterTile.ScoringType.Double;
            }
            if(scoreType == ShuffleListKeys.LetterTileScoreType.TripleLetter)
            {
                tile.Points *= 3;
                tile.FallingState.Texture = tile.TripleLetterTexture;
                tile.ScoreType = LetterTile.ScoringType.Triple;
            }
            if (scoreType == ShuffleListKeys.LetterTileScoreType.DoubleWord)
            {
                tile.FallingState.Texture = tile.DoubleWordTexture;
                tile.ScoreType = LetterTile.ScoringType.DoubleWord;
            }
            if (scoreType == ShuffleListKeys.LetterTileScoreType.TripleWord)
            {
                tile.FallingState.Texture = tile.TripleWordTexture;
                tile.ScoreType = LetterTile.ScoringType.TripleWord;
            }
        }

        /// <summary>
        /// Replaces the tile's texture with the play screen's unknown-tile texture.
        /// </summary>
        private void SetTileToUnknown(Tile tile)
        {
            tile.Texture = _playScreen.TextureManager.UnknownTile.Texture;
        }
    }
}
