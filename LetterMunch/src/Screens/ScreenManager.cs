using System;
using System.Linq;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.Inputs;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Screens
{
    /// <summary>
    /// Owns every screen and decides which are drawn and which one receives input each frame.
    /// </summary>
    public class ScreenManager
    {
        public TitleScreen TitleScreen;
        public PlayScreen PlayScreen;
        public PauseScreen PauseScreen;
        public GameOverScreen GameOverScreen;
        public ControlsScreen ControlsScreen;
        public CreditsScreen CreditsScreen;
        public HowToPlayScreen HowToPlayScreen;
        public HighScoresScreen HighScoresScreen;
        public SelectScreen SelectScreen;
        public ScreenInput ScreenInput;
        public RecordsScreen RecordsScreen;
        public OptionsScreen OptionsScreen;
        public RenvirexScreen RenvirexScreen;

        /// <summary>
        /// List order is the stacking order: later entries sit on top, and the last visible entry
        /// gets input.
        /// </summary>
        private List<Screen> _screens;
        private Screen _activeScreen;

        public ScreenManager(Game game)
        {
            _screens = new List<Screen>();

            // Screens are built before the pause events are wired, since the handlers touch
            // PauseScreen.
            TitleScreen = new TitleScreen(game, this);
            PlayScreen = new PlayScreen(game, this);
            PauseScreen = new PauseScreen(game, this);
            PlayScreen.GamePaused = GamePaused;
            PauseScreen.GameUnpaused = GameUnpaused;
            GameOverScreen = new GameOverScreen(game, this);
            ControlsScreen = new ControlsScreen(game, this);
            CreditsScreen = new CreditsScreen(game, this);
            HowToPlayScreen = new HowToPlayScreen(game, this);
            HighScoresScreen = new HighScoresScreen(game, this);
            SelectScreen = new SelectScreen(game, this);
            RecordsScreen = new RecordsScreen(game, this);
            OptionsScreen = new OptionsScreen(game, this);
			RenvirexScreen = new RenvirexScreen(game, this);

#if WINDOWS
            ScreenInput = new KeyboardScreenInput();
#else
            ScreenInput = new ScreenInput();
#endif

            Initialize();
        }

        /// <summary>
        /// Order here matters; PlayScreen sits above PauseScreen in the list, so while both are
        /// visible PlayScreen takes input.
        /// </summary>
        private void Initialize()
        {
            _screens.Add(ControlsScreen);
            _screens.Add(HowToPlayScreen);
            _screens.Add(RecordsScreen);
            _screens.Add(HighScoresScreen);
            _screens.Add(CreditsScreen);
            _screens.Add(OptionsScreen);
            _screens.Add(PauseScreen);
            _screens.Add(GameOverScreen);
            _screens.Add(PlayScreen);
            _screens.Add(TitleScreen);
            _screens.Add(SelectScreen);
            _screens.Add(RenvirexScreen);
        }

        /// <summary>
        /// Updates the active screen
        /// </summary>
        /// <param name="gameTime">Game time</param>
        public void Update(GameTime gameTime)
        {
            // Walks the list backwards, so list.Last() is the earliest visible screen in _screens,
            // not the topmost.
            var list = new List<Screen>();
            for (var i = _screens.Count - 1; i >= 0; i--)
            {
                if (_screens[i].Visible)
                {
                    list.Add(_screens[i]);
                }
            }
            // Throws if no screen is visible, so at least one screen must stay visible at all
            // times.
            _activeScreen = list.Last();

			// Input is captured once per frame and handed only to the active screen; other visible
			// screens still draw but get no actions.
			ScreenInput.Capture(gameTime);

			// In trial mode the Y button is checked before the active screen maps input, whichever
			// screen is active.
			if (Guide.IsTrialMode)
			{
			    if (ScreenInput.CurrentActions.Contains(BaseInputAction.ButtonYPressed))
			    {
                    TrialModeDisplay.Purchase = true;
			    }
			}

			_activeScreen.InputActionMapper.Map(ScreenInput.CurrentActions);
            _activeScreen.Update(gameTime);
        }

        /// <summary>
        /// Draws all screens
        /// </summary>
        /// <param name="batch">SpriteBatch</param>
        public void Draw(SpriteBatch batch)
        {
            // Built in reverse, so screens later in _screens are drawn first and earlier ones are
            // drawn over them.
            var list = new List<Screen>();
            for (var i = _screens.Count - 1; i >= 0; i--)
            {
                if (_screens[i].Visible)
                {
                    list.Add(_screens[i]);
                }
            }

            foreach (var screen in list)
            {
                screen.Draw(batch);
            }
        }

        /// <summary>
        /// Make given screen visible
        /// </summary>
        /// <param name="screenToAdd">Screen to enable</param>
        public void EnableScreen(Screen screenToAdd)
        {
            screenToAdd.Visible = true;
        }

        /// <summary>
        /// Make given screen visible and disable another screen
        /// </summary>
        /// <param name="screenToAdd">Screen to enable</param>
        /// <param name="screenToRemove">Screen to disable</param>
        public void EnableScreen(Screen screenToAdd, Screen screenToRemove)
        {
            screenToAdd.Visible = true;
            if (screenToRemove != null)
            {
                DisableScreen(screenToRemove);
            }
        }

        /// <summary>
        /// Make given screen visible and disable all other screens
        /// </summary>
        /// <param name="screenToAdd">Screen to enable</param>
        /// <param name="disableAllOtherScreens">Whether or not to disable all screens except  given one</param>
        public void EnableScreen(Screen screenToAdd, bool disableAllOtherScreens)
        {
            screenToAdd.Visible = true;
            if (disableAllOtherScreens)
            {
                foreach (var screen in _screens.Where(s => s != screenToAdd))
                {
                    DisableScreen(screen);
                }
            }
        }

        /// <summary>
        /// Disable given screen
        /// </summary>
        /// <param name="screenToRemove">Screen to disable</param>
        public void DisableScreen(Screen screenToRemove)
        {
            screenToRemove.Visible = false;
        }

        /// <summary>
        /// Event fired by the play screen of any change.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        public void PlayScreenEvent(Object obj, EventArgs e)
        {

        }

        public void GamePaused(Object obj, EventArgs e)
        {
            PauseScreen.Visible = true;
        }

        public void GameUnpaused(Object obj, EventArgs e)
        {
            PauseScreen.Visible = false;
        }

        public void StartGame(Object obj, EventArgs e)
        {
        }

        /// <summary>
        /// Same effect as EnableScreen(screen, true) but sets Visible directly rather than through
        /// DisableScreen.
        /// </summary>
        private void SetSingleVisibleScreen(Screen visibleScreen)
        {
            visibleScreen.Visible = true;

            foreach (var screen in _screens.Where(s => s != visibleScreen))
                screen.Visible = false;
        }
    }
}
