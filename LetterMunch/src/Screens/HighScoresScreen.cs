/*
 * Pop-up listing the saved high scores as a ranked table under a bobbing title, with navigation
 * hints to its sides. The constructor loads textures and the records font and fixes sprite
 * positions once. Update reacts to the actions in InputActionMapper.Actions and advances the bob.
 * Draw rebuilds the table from Player.GameHighScores on every frame. Back returns to the pause
 * screen; either menu direction swaps to the records screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.Helpers;
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using LetterMunch.SavedData;
using System.Linq;
using Microsoft.Xna.Framework.Media;
using LetterMunch.Inputs.GameActions;
using System.Collections.Generic;

namespace LetterMunch.Screens
{
    public class HighScoresScreen : Screen
    {
        private Texture2D background;
        private Texture2D blackScreen;

        private GenericSprite title;
        private SpriteFont font;

        private List<GenericSprite> navigation;
        /// <summary>
        /// Draws every table cell with the records font in one fixed RGB color.
        /// </summary>
        private ShadowText _shadowText;
        /// <summary>
        /// Bounce step counter, using the same 24-call loop as the controls screen.
        /// </summary>
        int _bounceCount = 1;

        public HighScoresScreen(Game game, ScreenManager screenManager)
            : base(game)
        {
            ScreenManager = screenManager;

            InputActionMapper = new HighScoresScreenInputMapper();

            background = content.Load<Texture2D>("pop_highscores");
            blackScreen = content.Load<Texture2D>("black");
            font = content.Load<SpriteFont>("Fonts/RecordsFont");

            title = new GenericSprite(content.Load<Texture2D>("pop_highscores_title"));
            title.Position = new Vector2(484, 140);

            // Same mirrored six-sprite layout as the controls pop-up, with the records label in
            // place of the instructions label.
            navigation = new List<GenericSprite>(6);

            navigation.Add(new GenericSprite(content.Load<Texture2D>("button_lb")) { Position = new Vector2(215, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_records_small")) { Position = new Vector2(295, 160) });

            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_menu_left")) { Position = new Vector2(406, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_menu_right")) { Position = new Vector2(854, 160) });

            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_records_small")) { Position = new Vector2(888, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("button_rb")) { Position = new Vector2(1010, 160) });

            _shadowText = new ShadowText(font, new Color(172, 11, 170));
        }


        public override void Update(GameTime time)
        {
            if (InputActionMapper.Actions.Contains(ScreenInputAction.HighScoresScreen_Back))
            {
                SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0f, 0f);
                ScreenManager.DisableScreen(this);
                ScreenManager.PauseScreen.InitScreen();
            }

            // Both directions open the records screen, so the two pop-ups page back and forth.
            if (InputActionMapper.Actions.Contains(ScreenInputAction.HighScoresScreen_MenuLeft) ||
                InputActionMapper.Actions.Contains(ScreenInputAction.HighScoresScreen_MenuRight))
            {
                SoundManager.MenuSwish.Play(SoundManager.SoundEffectVolume, 0f, 0f);
                ScreenManager.DisableScreen(this);
                ScreenManager.EnableScreen(ScreenManager.RecordsScreen, false);
            }
            Bounce();
        }

        public override void Draw(SpriteBatch batch)
        {
            // Dims the whole display with 50% black only while the title screen is visible.
            if (ScreenManager.TitleScreen.Visible)
            {
                batch.Draw(blackScreen, new Rectangle(0, 0, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width,
                                                      GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height),
                                                      Color.Black * 0.5f);
            }

            batch.Draw(background, Settings.PopUpPosition, Color.White);
            batch.Draw(title.Texture, title.Position, Color.White);

            foreach (var item in navigation)
                batch.Draw(item.Texture, item.Position, Color.White);

            // Rows start at y 252 and step 28 px, so row n sits at 252 + 28(n − 1); the third row
            // lands at 308. No row limit is applied here, so the table grows with the list.
            int yOffset = 252; // start Y position
            int rank = 1;
            var scores = Player.GameHighScores.HighScores;


            // Sorted highest score first on every frame, so the stored list need not be kept in
            // order. OrderByDescending is stable: equal scores keep their stored order yet get
            // consecutive ranks. An empty list draws no rows.
            foreach (HighScoreData score in scores.OrderByDescending(s => s.Score))
            {

                // Columns sit at fixed x positions: rank 249, name 317, score 555, word count 758,
                // play time 878, date 944.
                _shadowText.Draw(batch, rank.ToString(), new Vector2(249, yOffset));

                _shadowText.Draw(batch, score.PlayerName, new Vector2(317, yOffset));

                _shadowText.Draw(batch, StringHelper.FormatScore(score.Score), new Vector2(555, yOffset));

                _shadowText.Draw(batch, score.WordCount.ToString(), new Vector2(758, yOffset));

                _shadowText.Draw(batch, StringHelper.FormatTimeShort(score.GameTimeInSeconds), new Vector2(878, yOffset));
                
                // The date uses the current culture's short format, so its width varies by locale.
                _shadowText.Draw(batch, score.DatePlayed.ToShortDateString(), new Vector2(944, yOffset));

                rank++;
                yOffset += 28;
            }
        }

        /// <summary>
        /// Same bob as the controls title: 12 px down over calls 1–9, 14 px up over 10–18, a 3-call
        /// hold, 2 px down, then the counter wraps to 1.
        /// </summary>
        private void Bounce()
        {
            if (_bounceCount <= 6)
                title.Position.Y += 1;
            if (_bounceCount > 6 && _bounceCount <= 9)
                title.Position.Y += 2;
            if (_bounceCount > 9 && _bounceCount <= 14)
                title.Position.Y -= 2;
            if (_bounceCount > 14 && _bounceCount <= 18)
                title.Position.Y -= 1;
            if (_bounceCount > 21 && _bounceCount <= 23)
                title.Position.Y += 1;
            if (_bounceCount > 23)
                _bounceCount = 0;

            _bounceCount++;
        }
    }
}
