/*
 * Runs the pause popup over the game. Its images and a five-entry menu are loaded once; each
 * Update then reads the mapped input actions to move the highlight or unpause. It can also open
 * the options, how-to-play or records screens through ScreenManager, or ask for and confirm
 * quitting to the title screen. Draw dims the display and shows the popup with the highlighted row
 * and a blinking muncher icon. Score, time and high score get a drop shadow, and the quit prompt
 * sits on top when requested. InitScreen resets the highlight, prompt and blink, and runs on
 * construction, on unpause and after quitting.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using LetterMunch.Inputs.GameActions;
using LetterMunch.Helpers;

namespace LetterMunch.Screens
{
    public class PauseScreen : Screen
    {
        private Texture2D menuSelector;
        private Texture2D menuFill;
        private Texture2D menuText;
        private Texture2D muncherOpen;
        private Texture2D muncherClosed;
        private Texture2D muncher;
        private GenericSprite title;

      
        private Texture2D menuQuit;
        public Texture2D backPause;
        public Texture2D blackScreen;
       
        private SpriteFont scoreFont;
        private Menu _menu;
        private Color scoreFontColor;
        private Color scoreFontShadowColor;

        /// <summary>
        /// True only on the first Update after InitScreen; that Update just clears it and skips
        /// input, blinking and bouncing, so an action still reported on that frame does nothing
        /// here.
        /// </summary>
        private bool screenActivated = true;
        private Texture2D _trialMode;


        /// <summary>
        /// Frames the muncher icon stays open between blinks; see the blink trace in Update.
        /// </summary>
        int muncherBlinkInterval = 180;

        /// <summary>
        /// While set, up and down are ignored and cancel hides the prompt instead of unpausing; a
        /// second select on QuitGame leaves for the title screen.
        /// </summary>
        private Boolean showQuit;
        public EventHandler GameUnpaused;

        int muncherCounter;

        public PauseScreen(Game game, ScreenManager screenManager)
            : base(game)
        {
            ScreenManager = screenManager;
            InputActionMapper = new PauseScreenInputManager();
            // Bounce shifts this Position.Y in place every frame, within a band from 2 above to 12
            // below this start.
            title = new GenericSprite(content.Load<Texture2D>("pop_pause_title"))
            {
                Position = new Vector2(452,140)
            };          

            backPause = content.Load<Texture2D>("pop_pause");
            blackScreen = content.Load<Texture2D>("black");
            _trialMode = content.Load<Texture2D>("trial_mode");
            menuSelector = content.Load<Texture2D>("pop_selector");
            menuFill = content.Load<Texture2D>("pop_selector_fill");
            menuText = content.Load<Texture2D>("pop_menu_pause");
            menuQuit = content.Load<Texture2D>("pop_pause_quit");
            muncherOpen = content.Load<Texture2D>("pop_muncher_open");
            muncherClosed = content.Load<Texture2D>("pop_muncher_closed");

            _menu = new Menu();

            // Options are listed top to bottom, and MenuUp and MenuDown step by list index, so
            // this order is the navigation order; only the first starts selected.
            _menu.Options.Add(new MenuOption()
            {
                Position = new Vector2(500, 332),
                Selected = true,
                Value = PauseScreenMenuOptions.Resume,
            });

            _menu.Options.Add(new MenuOption()
            {
                Position = new Vector2(500, 379),
                Value = PauseScreenMenuOptions.HowToPlay,
            });

            _menu.Options.Add(new MenuOption()
            {
                Position = new Vector2(500, 421),
                Value = PauseScreenMenuOptions.Records,
            });

            _menu.Options.Add(new MenuOption()
            {
                Position = new Vector2(500, 468),
                Value = PauseScreenMenuOptions.Options,
            });

            _menu.Options.Add(new MenuOption()
            {
                Position = new Vector2(500, 513),
                Value = PauseScreenMenuOptions.QuitGame
            });

            scoreFont = content.Load<SpriteFont>("Fonts/PauseScreenScore");
            scoreFontColor = new Color(243, 124, 49);
            scoreFontShadowColor = Color.White;

            InitScreen();
        }

        /// <summary>
        /// Leaves exactly one option selected, the first; Draw's First() calls and SelectedOption
        /// depend on at least one being selected.
        /// </summary>
        public void InitScreen()
        {
            showQuit = false;
            screenActivated = true;
            muncher = muncherOpen;
            muncherCounter = muncherBlinkInterval;
            foreach (MenuOption o in _menu.Options)
            {
                o.Selected = false;
            }

            _menu.Options[0].Selected = true;
        }

        public override void Update(GameTime time)
        {
            if (screenActivated)
            {
                screenActivated = false;
            }
            else
            {
                if (this.InputActionMapper.Actions.Contains(ScreenInputAction.PauseScreen_Unpause))
                {
                    Unpause();
                }

                if (this.InputActionMapper.Actions.Contains(ScreenInputAction.PauseScreen_MenuUp))
                {
                    if (!showQuit) MenuUp();
                }

                if (this.InputActionMapper.Actions.Contains(ScreenInputAction.PauseScreen_MenuDown))
                {
                    if (!showQuit) MenuDown();
                }

                // Cancel backs out one level: first out of the quit prompt, otherwise out of the
                // pause screen.
                if (this.InputActionMapper.Actions.Contains(ScreenInputAction.PauseScreen_Cancel))
                {
                    if (showQuit)
                    {
                        SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0f, 0f);
                        showQuit = false;
                    }
                    else
                    {
                        Unpause();
                    }
                }


                // Blink trace: from 180 the counter falls each frame, and values 179 to 1 show the
                // open muncher (179 frames). Values 0 to -13 show the closed one (14 frames), and
                // at -13 it resets to 180.
                muncherCounter--;
                if (muncherCounter > 0)
                {
                    muncher = muncherOpen;
                }
                else
                {
                    muncher = muncherClosed;
                    if(muncherCounter < -12) muncherCounter = muncherBlinkInterval;
                }
                
                Bounce();

                // The select sound plays for every option, including the first QuitGame press that
                // only raises the prompt.
                if (this.InputActionMapper.Actions.Contains(ScreenInputAction.PauseScreen_Select))
                {
                    SoundManager.MenuSelect.Play(SoundManager.SoundEffectVolume, 0f, 0f);

                    if (this.SelectedOption.Value == PauseScreenMenuOptions.Resume)
                    {
                        Unpause();
                    }

                    if (this.SelectedOption.Value == PauseScreenMenuOptions.Options)
                    {
                        ScreenManager.OptionsScreen.InitScreen();
                        ScreenManager.EnableScreen(ScreenManager.OptionsScreen, false);
                    }

                    if (this.SelectedOption.Value == PauseScreenMenuOptions.HowToPlay)
                        ScreenManager.EnableScreen(ScreenManager.ControlsScreen, false);

                    if (this.SelectedOption.Value == PauseScreenMenuOptions.Records)
                    {
                        ScreenManager.RecordsScreen.InitScreen();
                        ScreenManager.EnableScreen(ScreenManager.RecordsScreen, false);
                    }

                    if (this.SelectedOption.Value == PauseScreenMenuOptions.QuitGame)
                    {
                        // Quitting takes two selects. The first shows the prompt; the second, with
                        // up and down locked on QuitGame, goes to the title screen and resets this
                        // screen so the next pause opens fresh.
                        if (showQuit)
                        {
                            GC.Collect();
                            ScreenManager.EnableScreen(ScreenManager.TitleScreen, true);
                            this.InitScreen();
                        }
                        else
                        {
                            showQuit = true;
                        }
                    }
                }


            }
        }
        /// <summary>
        /// Draw order sets the stacking: dimmer, popup, highlight, text, scores, title, then the
        /// optional quit overlay above all of them.
        /// </summary>
        public override void Draw(SpriteBatch batch)
        {
            // The rectangle is sized from the default adapter's current display mode and tinted
            // black at 70%.
            batch.Draw(blackScreen, new Rectangle(0, 0, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height), Color.Black * 0.7f);

            batch.Draw(backPause, Settings.PopUpPosition, Color.White);


            // The selected row gets a half-transparent fill, the selector frame and the muncher
            // icon nudged by (2,6); First() throws if no option is selected.
            batch.Draw(menuFill, _menu.Options.Where(o => o.Selected).First().Position, Color.White * 0.5f);

            batch.Draw(menuSelector, _menu.Options.Where(o => o.Selected).First().Position, Color.White);
            batch.Draw(muncher , _menu.Options.Where(o => o.Selected).First().Position + new Vector2(2,6), Color.White);

            //Draw the 'how to play' 'options' text
            batch.Draw(menuText, new Vector2(570, 336), Color.White);
            
            //Scores
            batch.DrawString(scoreFont, StringHelper.FormatScore(Scoreboard.Score), new Vector2(396,240 - 4), scoreFontShadowColor);
            // Each value is drawn twice, with the white copy 3 px right and down going first, so
            // it shows as a shadow under the coloured copy; the -4 lifts both.
            batch.DrawString(scoreFont, StringHelper.FormatScore(Scoreboard.Score), new Vector2(393,237 - 4), scoreFontColor);
            batch.DrawString(scoreFont, Scoreboard.DisplayTime, new Vector2(396,285 - 4), scoreFontShadowColor);
            batch.DrawString(scoreFont, Scoreboard.DisplayTime, new Vector2(393,282 - 4), scoreFontColor);
            batch.DrawString(scoreFont, StringHelper.FormatScore(Scoreboard.HighScore), new Vector2(838,240 - 4) , scoreFontShadowColor);
            batch.DrawString(scoreFont, StringHelper.FormatScore(Scoreboard.HighScore), new Vector2(835,237 - 4) , scoreFontColor);

            batch.Draw(title.Texture, title.Position, Color.White);

            if(showQuit)
            {
                // A second dimming pass at 60% covers the whole popup so the quit prompt stands
                // out on top.
                batch.Draw(blackScreen, new Rectangle(0, 0, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height), Color.Black * 0.6f);
                batch.Draw(menuQuit, new Vector2(400,400), Color.White);
            }

        }





        private void Unpause()
        {
            // Hides this screen and then resets it, so the next pause starts on Resume with no
            // prompt.
            this.ScreenManager.DisableScreen(this.ScreenManager.PauseScreen);
            InitScreen();
        }

        private void MenuDown()
        {
            // At the last option nothing changes and no sound plays.
            if (_menu.Options.Where(o => o.Selected).First() == _menu.Options.Last()) return;

            // The loop keeps the last selected index; with one selected option, say index 2,
            // Options[3] becomes the selection.
            int selectedOption = 0;
            for (int i = 0; i < _menu.Options.Count(); i++)
            {
                if (_menu.Options[i].Selected) selectedOption = i;
            }

            _menu.Options[selectedOption].Selected = false;
            _menu.Options[selectedOption + 1].Selected = true;

            SoundManager.MenuMove.Play(SoundManager.SoundEffectVolume, 0f, 0f);
        }

        private void MenuUp()
        {
            // Mirror of MenuDown: stops at the first option, otherwise moves the selection one
            // index up.
            if (_menu.Options.Where(o => o.Selected).First() == _menu.Options.First()) return;

            int selectedOption = 0;
            for (int i = 0; i < _menu.Options.Count(); i++)
            {
                if (_menu.Options[i].Selected) selectedOption = i;
            }

            _menu.Options[selectedOption].Selected = false;
            _menu.Options[selectedOption - 1].Selected = true;

            SoundManager.MenuMove.Play(SoundManager.SoundEffectVolume, 0f, 0f);
        }

        /// <summary>
        /// Returns the first selected option, or null if none; the select branch in Update reads
        /// its Value without a null check, so a selection must exist.
        /// </summary>
        private MenuOption SelectedOption
        {
            get
            {
                foreach (MenuOption item in _menu.Options)
                {
                    if (item.Selected) return item;
                }
                return null;
            }
        }

        int _bounceCount = 1;
        /// <summary>
        /// The title bobs over a 24-frame cycle. Counts 1–6 move it down 1 (+6), 7–9 down 2 (+6),
        /// 10–14 up 2 (-10) and 15–18 up 1 (-4). Counts 19–21 hold and 22–23 move down 1 (+2), so
        /// the net change is 0; count 24 resets to 0 and the increment starts the next cycle at 1.
        /// </summary>
        void Bounce()
        {
            if (_bounceCount <= 6) title.Position.Y += 1;
            if (_bounceCount > 6 && _bounceCount <= 9) title.Position.Y += 2;
            if (_bounceCount > 9 && _bounceCount <= 14) title.Position.Y -= 2;
            if (_bounceCount > 14 && _bounceCount <= 18) title.Position.Y -= 1;
            if (_bounceCount > 21 && _bounceCount <= 23) title.Position.Y += 1;
            if (_bounceCount > 23) _bounceCount = 0;

            _bounceCount++;
        }


        /// <summary>
        /// Identifiers stored in each MenuOption.Value and compared against in Update to pick the
        /// action.
        /// </summary>
        public class PauseScreenMenuOptions
        {
            public static string Resume = "Resume";
            public static string HowToPlay = "HowToPlay";
            public static string Records = "Records";
            public static string QuitGame = "QuitGame";
            public static string Options = "Options";
        }
    }
}
