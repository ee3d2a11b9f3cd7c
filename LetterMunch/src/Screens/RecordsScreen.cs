/*
 * Shows the player's saved game records as a table of labels and values on a pop-up, with
 * navigation art and a title that bobs up and down. InitScreen turns the stored records, or
 * default ones when none are stored, into the value strings that Draw shows. Update reacts to the
 * mapped input actions by going back to the pause screen or across to the high scores screen, and
 * advances the title bounce once per call. Draw lays out eleven rows at fixed coordinates, with
 * extra gaps after the fourth and seventh rows.
 */
#region Using Statements

using System.Collections.Generic;
using LetterMunch.GameObjects;
using LetterMunch.Helpers;
using LetterMunch.Inputs;
using GameActions = LetterMunch.Inputs.GameActions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

#endregion

namespace LetterMunch.Screens
{
    public class RecordsScreen : Screen
    {
        private Texture2D background;
        private Texture2D blackScreen;
        private GenericSprite title;
        private SpriteFont font;
        /// <summary>
        /// Six navigation sprites at fixed positions, drawn in the order they are added.
        /// </summary>
        private List<GenericSprite> navigation;
        private ShadowText _shadowText;

        /// <summary>
        /// Value strings filled by InitScreen and drawn in the right-hand column.
        /// </summary>
        private string _gamesPlayed;
        private string _timePlayed;
        private string _totalWords;
        private string _totalPoints;
        private string _highestScore;
        private string _longestGame;
        private string _mostWords;
        private string _avgScore;
        private string _avgGameLength;
        private string _mostUsedWord;
        private string _mostBonuses;

        /// <summary>
        /// Fixed labels drawn in the left-hand column beside their matching values.
        /// </summary>
        private string _gamesPlayedLabel = "Games Played";
        private string _timePlayedLabel = "Time Played";
        private string _totalWordsLabel = "Total Words";
        private string _totalPointsLabel = "Total Points";
        private string _highestScoreLabel = "Highest Score";
        private string _longestGameLabel = "Longest Game";
        private string _mostWordsLabel = "Most Words";
        private string _avgScoreLabel = "Average Score";
        private string _avgGameLengthLabel = "Average Game Length";
        private string _mostUsedWordLabel = "Most Used Word";
        private string _mostBonusesLabel = "Word With Most Bonuses";

        /// <summary>
        /// Frame counter for Bounce; it starts at 1 and cycles through 1 to 24.
        /// </summary>
        private int _bounceCount = 1;

        /// <summary>
        /// Loads every texture and the font through content; the title starts at Y 140, which
        /// Bounce moves away from and returns to every 24 updates.
        /// </summary>
        public RecordsScreen(Game game, ScreenManager screenManager)
            : base(game)
        {
            ScreenManager = screenManager;
            // Update reads this mapper's Actions to decide what to do.
            InputActionMapper = new RecordsScreenInputMapper();
            background = content.Load<Texture2D>("pop_blank");
            blackScreen = content.Load<Texture2D>("black");
            font = content.Load<SpriteFont>("Fonts/RecordsFont");
            title = new GenericSprite(content.Load<Texture2D>("pop_records_title")) { Position = new Vector2(532, 140) };
            navigation = new List<GenericSprite>(6);
            navigation.Add(new GenericSprite(content.Load<Texture2D>("button_lb")) { Position = new Vector2(215, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_highscores_small")) { Position = new Vector2(295, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_menu_left")) { Position = new Vector2(456, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_menu_right")) { Position = new Vector2(800, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_highscores_small")) { Position = new Vector2(837, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("button_rb")) { Position = new Vector2(1010, 160) });

            // Every label and value is drawn through this one ShadowText, so all rows share its
            // font and colors.
            _shadowText = new ShadowText(font, new Color(172,11,170));
        }

        public void InitScreen()
        {
            // When Player.GameRecords is null the freshly constructed RecordsData is used, so the
            // strings come from its default values.
            SavedData.RecordsData records = new SavedData.RecordsData();
            if (Player.GameRecords != null)
                records = Player.GameRecords;

            _gamesPlayed = records.GamesPlayed.ToString();
            _timePlayed = records.TimePlayedDisplay;
            _totalWords = records.TotalWords.ToString();
            _totalPoints = StringHelper.FormatScore(records.TotalPoints);
            _highestScore = StringHelper.FormatScore(records.HighestScore);
            _longestGame = records.LongestGameDisplay;
            _mostWords = records.MostWords.ToString();
            _avgScore = StringHelper.FormatScore(records.AverageScore);
            _avgGameLength = records.AverageGameLengthDisplay;
            // Text plus count in brackets, so a word used 12 times shows as "CAT (12)".
            _mostUsedWord = records.MostUsedWord.Text + " (" + records.MostUsedWord.TimesUsed + ")";
            _mostBonuses = records.WordWithMostBonuses.Word + " (" + records.WordWithMostBonuses.BonusCount + ")";
        }

        public override void Update(GameTime time)
        {
            // Back plays the back sound, hides this screen and reinitialises the pause screen.
            if (InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.RecordsScreen_Back))
            {
                SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0.000f, 0.000f);
                ScreenManager.DisableScreen(this);
                ScreenManager.PauseScreen.InitScreen();
            }

            // Either shoulder leads to the high scores screen; because the mapper supplies at most
            // one action, only one of the two branches can run per call.
            if (InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.RecordsScreen_MenuLeft)
                || InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.RecordsScreen_MenuRight))
            {
                SoundManager.MenuSwish.Play(SoundManager.SoundEffectVolume, 0.000f, 0.000f);
                ScreenManager.DisableScreen(this);
                ScreenManager.EnableScreen(ScreenManager.HighScoresScreen, false);
            }

            // The bounce advances on every Update, whether or not input was handled.
            Bounce();
        }

        public override void Draw(SpriteBatch batch)
        {
            // When the title screen is visible, a black rectangle at half opacity the size of the
            // current display mode is drawn first, dimming what was drawn before it.
            if (ScreenManager.TitleScreen.Visible)
            {
                batch.Draw(blackScreen,
                    new Rectangle(0, 0,
                        GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width,
                        GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height),
                    Color.Black * 0.5f);
            }

            batch.Draw(background, Settings.PopUpPosition, Color.White);
            batch.Draw(title.Texture, title.Position, Color.White);

            foreach (GenericSprite sprite in navigation)
            {
                batch.Draw(sprite.Texture, sprite.Position, Color.White);
            }

            // Rows start at Y 224 and step 28 pixels, with labels at X 300 and values at X 600;
            // the second row sits at 252, and the fifth at 224 + 3 * 28 + 38 = 346 because of the
            // extra gap.
            int top = 224;
            int padding = 28;
            int labelColPos = 300;
            int valueColPos = 600;

            _shadowText.Draw(batch, _gamesPlayedLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _gamesPlayed, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _timePlayedLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _timePlayed, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _totalWordsLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _totalWords, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _totalPointsLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _totalPoints, new Vector2(valueColPos, top));
            // The extra 10 pixels separates the first four rows from the next three.
            top += padding + 10;

            _shadowText.Draw(batch, _highestScoreLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _highestScore, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _longestGameLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _longestGame, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _mostWordsLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _mostWords, new Vector2(valueColPos, top));
            // A second 10-pixel gap comes before the last four rows, so the final row lands at 224
            // + 10 * 28 + 20 = 524.
            top += padding + 10;

            _shadowText.Draw(batch, _avgScoreLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _avgScore, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _avgGameLengthLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _avgGameLength, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _mostUsedWordLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _mostUsedWord, new Vector2(valueColPos, top));
            top += padding;

            _shadowText.Draw(batch, _mostBonusesLabel, new Vector2(labelColPos, top));
            _shadowText.Draw(batch, _mostBonuses, new Vector2(valueColPos, top));
        }

        /// <summary>
        /// Moves the title in a fixed 24-call cycle: down 1 for calls 1 to 6 and 2 for calls 7 to
        /// 9, up 2 for calls 10 to 14 and 1 for calls 15 to 18, still for calls 19 to 21, and down
        /// 1 for calls 22 and 23. The moves sum to 6 + 6 - 10 - 4 + 2 = 0, so from Y 140 the title
        /// reaches 152 after call 9, 138 after call 18 and 140 again after call 23.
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

            // At 24 the counter resets to 0 and the increment below makes it 1, so call 24 moves
            // nothing and the next call starts a new cycle.
            if (_bounceCount > 23)
                _bounceCount = 0;

            _bounceCount++;
        }
    }
}
