/*
 * Supplies the tiles that fall into the play area. Each GetTile call draws a number from 1 to 379
 * and maps it to a letter tile with fixed text and points. In the top band, while Scoreboard holds
 * fewer than three target words, the draw yields an action tile instead. Action tiles split
 * between target tiles and time tiles, chosen by further draws from one shared generator. Every
 * tile starts at y = 0, with an x drawn between the munch area bounds inset by 50. The game object
 * list given to the constructor is passed on to each target tile built here.
 */
using System;
using System.Collections.Generic;
using LetterMunch.TextureManagers;
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public class RainmakerTest
    {
        private readonly PlayScreenTextureManager _textureManager;
        /// <summary>
        /// Held only so it can be passed to each TargetTile built in GetTargetTile.
        /// </summary>
        private readonly List<GameObject> _gameObjects;

        private List<LetterTile> _letterShuffleList;
        /// <summary>
        /// Drives the letter choice in RandomLetter; the choice between action tiles draws from
        /// _actionTileRandom instead.
        /// </summary>
        private Random _letterRandom;
        private Random _actionTileRandom;
        private Random _targetRandom;

        public RainmakerTest(PlayScreenTextureManager textureManager, List<GameObject> gameObjects)
        {
            _textureManager = textureManager;
            _gameObjects = gameObjects;
            CreateShuffleLists();

            _actionTileRandom = new Random();
            _letterRandom = new Random();
            _targetRandom = new Random();
        }

        /// <summary>
        /// Every tile, letter or action, comes from RandomLetter.
        /// </summary>
        public Tile GetTile()
        {
            return RandomLetter();
        }

        // Take a random sample of known letter frequencies, but inject our own action tiles
        private Tile RandomLetter()
        {
            // Next(1, 380) excludes 380, so r runs from 1 to 379 and the r < 10 band below holds
            // only 1 to 9.
            int r = _letterRandom.Next(1, 380);

            // The top band is 341 to 379, which is 39 values, so about one draw in ten lands here.
            // With fewer than three target words it yields an action tile; otherwise it yields an
            // e worth 50.
            if (r > (380 - 40))
               {
                   if (Scoreboard.TargetWords.Count < 3) return RandomActionTile();
                   return new LetterTile(_textureManager.LetterE.Texture) { Text = "e", Points = 50, Position = new Vector2(TestRandomPosition(), 0) };
               }

            // Checks run in order and the first match returns. Worked example: r = 265 falls in
            // 260 to 279 and gives an e worth 50 points.
            if (r < 10 || (r >= 260 && r<280)) return new LetterTile(_textureManager.LetterE.Texture) { Text = "e", Points = 50, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 10 && r < 20) return new LetterTile(_textureManager.LetterB.Texture) { Text = "b", Points = 300, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 20 && r < 30) return new LetterTile(_textureManager.LetterC.Texture) { Text = "c", Points = 250, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 30 && r < 40 ) return new LetterTile(_textureManager.LetterD.Texture) { Text = "d", Points = 200, Position = new Vector2(TestRandomPosition(), 0) };
            // r from 30 to 39 is already taken by d on the line above, so this line yields a for
            // 280 to 289 and for 330 to 340.
            if ((r >= 30 && r < 40) || (r >= 280 && r <290 ) ||r >= 330) return new LetterTile(_textureManager.LetterA.Texture) { Text = "a", Points = 100, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 40 && r < 50) return new LetterTile(_textureManager.LetterF.Texture) { Text = "f", Points = 250, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 50 && r < 60) return new LetterTile(_textureManager.LetterG.Texture) { Text = "g", Points = 250, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 60 && r < 70) return new LetterTile(_textureManager.LetterH.Texture) { Text = "h", Points = 150, Position = new Vector2(TestRandomPosition(), 0) };
            if ((r >= 70 && r < 80) || (r >= 290 && r < 300)) return new LetterTile(_textureManager.LetterI.Texture) { Text = "i", Points = 100, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 80 && r < 90) return new LetterTile(_textureManager.LetterJ.Texture) { Text = "j", Points = 450, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 90 && r < 100) return new LetterTile(_textureManager.LetterK.Texture) { Text = "k", Points = 350, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 100 && r < 110) return new LetterTile(_textureManager.LetterL.Texture) { Text = "l", Points = 200, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 110 && r < 120) return new LetterTile(_textureManager.LetterM.Texture) { Text = "m", Points = 250, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 120 && r < 130) return new LetterTile(_textureManager.LetterN.Texture) { Text = "n", Points = 150, Position = new Vector2(TestRandomPosition(), 0) };
            if ((r >= 130 && r < 140) || (r >= 300 && r < 310)) return new LetterTile(_textureManager.LetterO.Texture) { Text = "o", Points = 100, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 140 && r < 150) return new LetterTile(_textureManager.LetterP.Texture) { Text = "p", Points = 300, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 150 && r < 160) return new LetterTile(_textureManager.LetterQ.Texture) { Text = "q", Points = 450, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 170 && r < 180) return new LetterTile(_textureManager.LetterR.Texture) { Text = "r", Points = 150, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 190 && r < 200) return new LetterTile(_textureManager.LetterS.Texture) { Text = "s", Points = 150, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 200 && r < 210) return new LetterTile(_textureManager.LetterT.Texture) { Text = "t", Points = 100, Position = new Vector2(TestRandomPosition(), 0) };
            if ((r >= 210 && r < 220) || (r >= 310 && r < 320)) return new LetterTile(_textureManager.LetterU.Texture) { Text = "u", Points = 200, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 220 && r < 230) return new LetterTile(_textureManager.LetterV.Texture) { Text = "v", Points = 300, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 230 && r < 240) return new LetterTile(_textureManager.LetterW.Texture) { Text = "w", Points = 250, Position = new Vector2(TestRandomPosition(), 0) };
            if (r >= 240 && r < 250) return new LetterTile(_textureManager.LetterX.Texture) { Text = "x", Points = 450, Position = new Vector2(TestRandomPosition(), 0) };
            if ((r >= 250 && r < 260) || (r >= 320 && r < 330)) return new LetterTile(_textureManager.LetterY.Texture) { Text = "y", Points = 250, Position = new Vector2(TestRandomPosition(), 0) };
            // z sits last in the chain, but its band of 160 to 169 overlaps no other band, so its
            // place in the order does not change the result.
            if (r >= 160 && r < 170) return new LetterTile(_textureManager.LetterZ.Texture) { Text = "z", Points = 500, Position = new Vector2(TestRandomPosition(), 0) };

            // Reached by any r that no band above claims, which is 180 to 189, so a gets 31 of the
            // 379 values in all.
            return new LetterTile(_textureManager.LetterA.Texture) { Text = "a", Points = 100, Position = new Vector2(TestRandomPosition(), 0) };
        }

        private Tile RandomActionTile()
        {
            // Next(1, 100) gives 1 to 99, so target tiles take 50 of the 99 values and time tiles
            // the other 49.
            int randomNumber = _actionTileRandom.Next(1, 100);
            if (randomNumber <= 50) return GetTargetTile();
            return GetTimeTile();
        }

        private Tile GetTimeTile()
        {
            // The draw runs from 1 to 9: 1 and 2 give minus 10, 3 to 5 give plus 5, 6 to 8 give
            // plus 10, and 9 gives plus 20.
            int randomNumber = _actionTileRandom.Next(1, 10);
            int position = TestRandomPosition();
            // Every value from 1 to 9 matches one branch below, so this first tile, which has no
            // position set, is always replaced.
            IActionTile tile = new TimeTile(_textureManager.TimeTileAdd5.Texture, 5.0f);
            if (randomNumber <= 2) tile = new TimeTile(_textureManager.TimeTileMinus10.Texture, -10) { Position = new Vector2(position, 0) };
            if (randomNumber >= 3 && randomNumber <= 5) tile = new TimeTile(_textureManager.TimeTileAdd5.Texture, 5.0f) { Position = new Vector2(position, 0) };
            if (randomNumber >= 6 && randomNumber <= 8) tile = new TimeTile(_textureManager.TimeTileAdd10.Texture, 10f) { Position = new Vector2(position, 0) };
            if (randomNumber >= 9) tile = new TimeTile(_textureManager.TimeTileAdd20.Texture, 20.0f) { Position = new Vector2(position, 0) };

            return (Tile)tile;
        }

        private Tile GetTargetTile()
        {
            int randomNumber = _actionTileRandom.Next(1, 10);
            int position = TestRandomPosition();
            // Each target tile carries a new Target worth 5000 points with a CountdownTimer(45),
            // plus the shared game object list.
            IActionTile tile = new TargetTile(_textureManager.TargetTile.Texture, 
                                              new Target()
                                                  {
                                                      Points = 5000,
                                                      Word = GetTargetWord(),
                                                      Timer = new CountdownTimer(45)
                                                  },
                                                  _gameObjects)
                                                  {
                                                      Position = new Vector2(position, 0)
                                                  };
            return (Tile)tile;
        }

        private int TestRandomPosition()
        {
            Random random = new Random();
            // Returns an x from MunchAreaLeftBounds + 50 inclusive up to MunchAreaRightBounds - 50
            // exclusive, keeping a 50 unit margin from each bound. If the area is narrower than
            // 100, the minimum exceeds the maximum and Next throws ArgumentOutOfRangeException.
            return random.Next(Settings.MunchAreaLeftBounds + 50, Settings.MunchAreaRightBounds - 50);
        }

        private string GetTargetWord()
        {
            return string.Empty;
        }

        private void CreateShuffleLists()
        {
            _letterShuffleList = new List<LetterTile>
                {

                };
        }
    }
}
