/*
 * Runs the trial-mode purchase flow and draws fading notices over the title, pause, records and
 * high scores screens. Setting the static Purchase flag starts the flow. In trial mode, once the
 * Guide is not showing, Update either opens the marketplace for a player signed in to Live and
 * sets SaveRequired, or shows a sign-in message box, and clears Purchase in both cases. Draw picks
 * the notices from which screens are visible and tints them all by the opacity of one shared
 * fader.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using LetterMunch.Screens;

namespace LetterMunch
{
    /// <summary>
    /// handles trial mode in general. opacity, visibility, persistence across screens.
    /// </summary>
    public class TrialModeDisplay
    {
        private ContentManager _content;
        private Texture2D _trialModeText;
        private Texture2D _recordsNotSavedText;
        private Texture2D _highScoresNotSavedText;
        private ScreenManager _screenManager;
        /// <summary>
        /// One fader sets the opacity of all three notices.
        /// </summary>
        private Fader _trialTextFader;

        /// <summary>
        /// Static flags shared across the game: Purchase asks Update to start a purchase, and
        /// SaveRequired is set once the marketplace has been opened.
        /// </summary>
        public static bool Purchase;
        public static bool SaveRequired;

        public TrialModeDisplay(ContentManager content, ScreenManager screenManager)
        {
            _trialModeText = content.Load<Texture2D>("trial_mode");
            _recordsNotSavedText = content.Load<Texture2D>("records_not_saved");
            _highScoresNotSavedText = content.Load<Texture2D>("high_scores_not_saved");
            _trialTextFader = new Fader(0.009f, 0.009f);
            _screenManager = screenManager;
        }

        public void Update(GameTime time)
        {
            if (Guide.IsTrialMode)
            {
                // Purchase stays set while the Guide is visible, so the request is retried on each
                // Update until the Guide closes; outside trial mode the flag is left as it is.
                if (Purchase)
                {
                    if (Player.Gamer != null && Player.Gamer.IsSignedInToLive)
                    {
                        if (!Guide.IsVisible)
                        {
                            Guide.ShowMarketplace(Player.ControllerIndex);
                            Purchase = false;
                            TrialModeDisplay.SaveRequired = true;
                        }
                    }
                    else
                    {
                        if (!Guide.IsVisible)
                        {
                            Purchase = false;
                            string msg = "Sign In Required";
                            string msg2 = "Please sign in to Xbox Live to purchase";
                            string[] options = { "Ok" };
                            // The message box runs asynchronously; its callback only ends it,
                            // since "Ok" is the only option and nothing reads the choice.
                            Guide.BeginShowMessageBox(msg, msg2, options,
                                0, MessageBoxIcon.Warning, delegate(IAsyncResult result)
                                {
                                    Guide.EndShowMessageBox(result);
                                }, null);
                        }
                    }
                }
            }

            // The fader advances on every Update, in trial mode or not.
            _trialTextFader.Update(time);
        }

        public void Draw(SpriteBatch batch)
        {
            // Each notice is tested separately, so several can be drawn in one frame when their
            // screens are visible together, all at the fader's current opacity.
            if (_screenManager.TitleScreen.Visible || _screenManager.PauseScreen.Visible)
                batch.Draw(_trialModeText, Settings.TrialModeHeaderPosition, Color.White * _trialTextFader.Opacity);

            if (_screenManager.RecordsScreen.Visible)
                batch.Draw(_recordsNotSavedText, Settings.TrialModeRecordsPosition, Color.White * _trialTextFader.Opacity);

            if (_screenManager.HighScoresScreen.Visible)
                batch.Draw(_highScoresNotSavedText, Settings.TrialModeHighScoresPosition, Color.White * _trialTextFader.Opacity);
        }
    }
}
