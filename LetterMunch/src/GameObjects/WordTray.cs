/*
 * Keeps the row of letter tiles the player is building into a word, lays them out left to right,
 * draws a countdown strip beside the last tile and hands the word to the Scorer. A word is
 * submitted when the countdown runs out, when the tray holds Settings.WordTrayMax tiles, or on the
 * tray-select action read from ScreenState, which must be set before Update runs with tiles in the
 * tray.
 */
using System.Collections.Generic;
using System.Linq;
using LetterMunch.Inputs.GameActions;
using LetterMunch.Scoring;
using LetterMunch.Screens;
using LetterMunch.TextureManagers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class WordTray : Sprite
    {
        #region Fields
        private CountdownTimer _timer;
        private float _throbberTimer;
        private int _throbberFrame;
        private readonly List<LetterTile> _letters = new List<LetterTile>();
        /// <summary>
        /// Screen position of the first tile; each further tile sits 62 pixels to its right, so the
        /// third tile lands at (279, 489).
        /// </summary>
        private Vector2 _startVector = new Vector2(155,489);
        private Scorer _scorer;
        private Texture2D _throbber;
        private PlayScreenState _screenState;
        #endregion

        public WordTray()
        {
        }

        public WordTray(Texture2D loadedTexture, PlayScreenTextureManager textureManager, Scorer scorer)
            : base(loadedTexture)
        {
            TextureScale = Settings.FallingTileScale;
            _throbberTexture = textureManager.WordTrayThrobber.Texture;
            Scorer = scorer;
        }

        #region Properties
        public Scorer Scorer
        {
            get { return _scorer; }
            set { _scorer = value; }
        }

        private Texture2D _throbberTexture
        {
            get { return _throbber; }
            set { _throbber = value; }
        }

        public PlayScreenState ScreenState
        {
            get { return _screenState; }
            set { _screenState = value; }
        }
        #endregion

        #region Public Methods
        public override void Update(GameTime gameTime)
        {
            List<Tile> wordTileList = TileListManager.WordTrayList.Tiles;

            // If the word tray is empty, don't perfom processing
            if (wordTileList.Count == 0)
            {
                Alive = false;
            }
            else
            {
                Alive = true;
            }

            if (!Alive)
                return;

            // Advances at Settings.WordTrayTimer frames per second; only one frame is taken per
            // Update, and any excess above 1 carries over to later updates.
            _throbberTimer += (float)gameTime.ElapsedGameTime.TotalSeconds * Settings.WordTrayTimer;

            if (_throbberTimer >= 1.0f)
            {
                _throbberFrame++;

                // Twenty steps from frame 0 run the countdown out; the clamp keeps the source
                // rectangle at x = 456 at most, and SubmitWord then resets the frame to 0.
                if (_throbberFrame > 19)
                {
                    _throbberFrame = 19;
                    SubmitWord();
                }

                _throbberTimer--;
            }

            // A full tray is submitted even if the countdown has time left.
            if (wordTileList.Count == Settings.WordTrayMax)
                SubmitWord();

            Vector2 currentVector = _startVector;
            foreach(Tile t in wordTileList)
            {
                t.Position = currentVector;
                currentVector += new Vector2(62,0);
            }

            if (ScreenState.InputActions.Contains(ScreenInputAction.PlayScreen_TraySelect))
            {
                SubmitWord();
            }
        }       

        public override void Draw(SpriteBatch batch)
        {
            if (!Alive)
                return;

            List<Tile> wordTileList = TileListManager.WordTrayList.Tiles;

            batch.Draw(Texture, new Rectangle(129, 471, 732, 98), Color.White);

            if (wordTileList.Count > 0)
            {
                Vector2 throbberPosition = wordTileList.Last().Position + new Vector2(80, 0);
                // Frames sit side by side, 24 pixels wide, so frame 5 is cut from x = 120.
                Vector2 frame = new Vector2(_throbberFrame * 24, 0);

                batch.Draw(_throbberTexture, new Rectangle((int)throbberPosition.X, (int)throbberPosition.Y, 24, 60), new Rectangle((int)frame.X, (int)frame.Y, 24, 60), Color.White);
            }

        }

        public void AddTile(LetterTile tile)
        {
            // Restarting at frame 0 gives the player a full countdown after every added tile.
            _throbberFrame = 0;
            tile.TextureScale = 0.75f;
            TileListManager.Transfer(tile, TileListManager.TileTrayList, TileListManager.WordTrayList);
            _timer = new CountdownTimer(3);
        }
        #endregion

        #region Private Methods
        private void SubmitWord()
        {
            _throbberFrame = 0;

            //Transfer from word tray to score pile, score it, transfer it back
            foreach (Tile t in TileListManager.WordTrayList.Tiles)
            {
                // Copying into _letters lets Score see the whole word and keeps the transfers
                // below from changing the collection being enumerated; a tile that is not a
                // LetterTile makes the cast throw.
                _letters.Add((LetterTile)t);
            }

            Scorer.Score(_letters);
            
            foreach (LetterTile t in _letters)
            {
                TileListManager.Transfer(t, TileListManager.WordTrayList, TileListManager.LetterPoolList);
            }

            // _letters is a reused buffer, so clearing it keeps one word's tiles out of the next.
            _letters.Clear();
            
        }//end SubmitWord()
        #endregion
    }
}
