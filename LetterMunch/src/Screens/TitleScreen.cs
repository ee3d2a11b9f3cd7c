/*
 * Runs the title screen: it loads its textures, builds a five-entry menu with the first entry
 * selected, and starts on normal difficulty. Each Update animates a muncher that blinks beside the
 * selected entry and a bouncing start prompt, then acts on the actions last mapped into
 * InputActionMapper.Actions. Select dispatches on the selected entry's Value, which either toggles
 * difficulty, opens another screen through ScreenManager, or raises a quit prompt. While the
 * prompt is shown the menu cannot move, a further Select exits the game, and Cancel dismisses it.
 * Draw layers the background, muncher, difficulty sprite, start prompt and prompt overlay in that
 * order.
 */
using System.Linq;
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using LetterMunch.Inputs.GameActions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;


namespace LetterMunch.Screens
{
    public class TitleScreen : Screen
    {
        private Texture2D background;

        private Texture2D muncherOpen;
        private Texture2D muncherClosed;
        private Texture2D muncher;

        private Menu _menu;
        private Texture2D menuQuit;
        private Texture2D blackScreen;

        private GenericSprite start;
        private GenericSprite setting;
        private GenericSprite easySetting;
        private GenericSprite normalSetting;

        private bool isNormalDifficulty = false;
        private bool _showQuit = false;

        public System.EventHandler StartGame;

        private int muncherCounter;
        /// <summary>
        /// Updates between blinks; Update sets the open and closed lengths.
        /// </summary>
        private int muncherBlinkInterval = 180;
        /// <summary>
        /// Position in Bounce's 24-step cycle, running from 1 to 24.
        /// </summary>
        private int _bounceCount = 1;

        /// <summary>
        /// String keys compared against MenuOption.Value to tell the entries apart.
        /// </summary>
        public class TitleScreenMenuOptions
        {
            public static string Difficulty = "Difficulty";
            public static string HowToPlay = "HowToPlay";
            public static string Records = "Records";
            public static string Options = "Options";
            public static string ExitGame = "ExitGame";
            public static string QuitYes = "QuitYes";
            public static string QuitNo = "QuitNo";
        }

        public TitleScreen(Game game, ScreenManager screenManager)
            : base(game)
        {
            ScreenManager = screenManager;
            InputActionMapper = new TitleScreenInputMapper();

            background = content.Load<Texture2D>(@"letter_munch_title_2");
            start = new GenericSprite(content.Load<Texture2D>(@"press_start"))
            {
                Position = new Vector2(431, 590)
            };
            menuQuit = content.Load<Texture2D>(@"pop_title_quit");
            blackScreen = content.Load<Texture2D>(@"black");
            easySetting = new GenericSprite(content.Load<Texture2D>(@"difficulty_easy"))
            {
                Position = new Vector2(550, 338)
            };
            normalSetting = new GenericSprite(content.Load<Texture2D>(@"difficulty_normal"))
            {
                Position = new Vector2(550, 331)
            };
            // Difficulty is held in three places that must change together: this flag, Settings,
            // and the sprite chosen for drawing.
            isNormalDifficulty = true;
            Settings.SetDifficulty(true);
            setting = normalSetting;
            
            _menu = new Menu();
            // Exactly one entry starts selected, and MenuUp, MenuDown, SelectedOption and Draw all
            // find the selection by scanning for it. Entries sit 50 pixels apart.
            _menu.Options.Add(new MenuOption() { Position = new Vector2(286, 326), Selected = true, Value = TitleScreenMenuOptions.Difficulty });
            _menu.Options.Add(new MenuOption() { Position = new Vector2(286, 376), Value = TitleScreenMenuOptions.HowToPlay });
            _menu.Options.Add(new MenuOption() { Position = new Vector2(286, 426), Value = TitleScreenMenuOptions.Records });
            _menu.Options.Add(new MenuOption() { Position = new Vector2(286, 476), Value = TitleScreenMenuOptions.Options });
            _menu.Options.Add(new MenuOption() { Position = new Vector2(286, 526), Value = TitleScreenMenuOptions.ExitGame });
            
            muncherOpen = content.Load<Texture2D>(@"pop_muncher_open");
            muncherClosed = content.Load<Texture2D>(@"pop_muncher_closed");

            InitScreen();
        }

        private void InitScreen()
        {
            WordDictionary.Init(content);
            muncher = muncherOpen;
        }

        public override void Update(GameTime time)
        {
            // muncherCounter starts at 0, so the first update closes the eyes for 13 updates (-1
            // to -13). After each reset to 180, the eyes stay open for 179 updates (179 down to 1)
            // and close for 14 (0 down to -13).
            muncherCounter--;
            if (muncherCounter <= 0)
            {
                muncher = muncherClosed;
                if (muncherCounter < -12) muncherCounter = muncherBlinkInterval;
            }
            else
            {
                muncher = muncherOpen;
            }

            Bounce();


            // Up and down take priority; on a frame with either, start, select and cancel are
            // ignored. While the quit prompt is shown the menu stays where it is.
            if (!_showQuit && InputActionMapper.Actions.Contains(ScreenInputAction.TitleScreen_MenuUp))
            {
                MenuUp();
            }
            else if (!_showQuit && InputActionMapper.Actions.Contains(ScreenInputAction.TitleScreen_MenuDown))
            {
                MenuDown();
            }
            else
            {
               
                // Start is not tied to the menu or the quit prompt, and Select and Cancel are
                // still checked on the same update.
                if (InputActionMapper.Actions.Contains(ScreenInputAction.TitleScreen_StartGame))
                {
                    SoundManager.MenuSelect.Play(SoundManager.SoundEffectVolume, 0.0f, 0.0f);
                    ScreenManager.PlayScreen.StartGame();
                    ScreenManager.EnableScreen(ScreenManager.PlayScreen, this);
                }

                // SelectedOption is the single entry marked Selected. The menu cannot move while
                // the quit prompt is up, so during the prompt it is still ExitGame.
                if (InputActionMapper.Actions.Contains(ScreenInputAction.TitleScreen_Select))
                {
                    SoundManager.MenuSelect.Play(SoundManager.SoundEffectVolume, 0.0f, 0.0f);

                    //toggle the difficulty setting
                    if (SelectedOption.Value == TitleScreenMenuOptions.Difficulty)
                    {
                        // Swaps between the easy and normal sprites and settings, then inverts the
                        // flag so the next Select goes the other way.
                        if (isNormalDifficulty)
                        {
                            setting = easySetting;
                            Settings.SetDifficulty(false);
                        }
                        else
                        {
                            setting = normalSetting;
                            Settings.SetDifficulty(true);
                        }
                        isNormalDifficulty = !(isNormalDifficulty);
                    }

                    //go to how to play
                    if (SelectedOption.Value == TitleScreenMenuOptions.HowToPlay)
                    {
                        ScreenManager.EnableScreen(ScreenManager.ControlsScreen, false);
                    }
                    //go to records
                    if (SelectedOption.Value == TitleScreenMenuOptions.Records)
                    {
                        // The records and options screens have InitScreen called on each visit,
                        // before they are enabled.
                        ScreenManager.RecordsScreen.InitScreen();
                        ScreenManager.EnableScreen(ScreenManager.RecordsScreen, false);
                    }

                    //go to options
                    if (SelectedOption.Value == TitleScreenMenuOptions.Options)
                    {
                        ScreenManager.OptionsScreen.InitScreen();
                        ScreenManager.EnableScreen(ScreenManager.OptionsScreen, false);
                    }

                    //quit the game
                    if (_showQuit)
                    {
                        game.Exit();
                    }

                    if (SelectedOption.Value == TitleScreenMenuOptions.ExitGame)
                    {
                        _showQuit = true;
                    }

                }

                if (InputActionMapper.Actions.Contains(ScreenInputAction.TitleScreen_Cancel))
                {
                    // Cancel does nothing unless the quit prompt is showing; dismissing the prompt
                    // plays the back sound.
                    if (_showQuit)
                    {
                        _showQuit = false;
                         SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0.0f, 0.0f);
                    }
                }



            }



        }

        public override void Draw(SpriteBatch batch)
        {
            batch.Draw(background, Vector2.Zero, Color.White);
            // The muncher sits at the selected entry's position plus (2,6); Enumerable.First
            // throws if no entry is selected.
            batch.Draw(muncher, _menu.Options.Where(o => o.Selected == true).First().Position + new Vector2(2, 6), Color.White);

            batch.Draw(setting.Texture, setting.Position, Color.White);
            batch.Draw(start.Texture, start.Position, Color.White);
            if (_showQuit)
            {
                // The black texture is stretched to the display mode's size and drawn at half
                // opacity, dimming everything beneath the prompt.
                batch.Draw(blackScreen, new Rectangle(0, 0, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width,
                    GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height), Color.Black * 0.5f);
                batch.Draw(menuQuit, new Vector2(400, 400), Color.White);
            }
        }

        private void MenuDown()
        {
            // At the last entry nothing moves and no sound plays; this guard is also what keeps
            // position + 1 inside the list.
            if (_menu.Options.Where(o => o.Selected == true).First() == _menu.Options.Last()) return;

            // The loop keeps the last selected index, so with one selected entry it is that
            // entry's index.
            int position = 0;
            for (int i = 0; i < _menu.Options.Count(); i++)
            {
                if (_menu.Options[i].Selected) position = i;
            }
            _menu.Options[position].Selected = false;
            _menu.Options[position + 1].Selected = true;

            SoundManager.MenuMove.Play(SoundManager.SoundEffectVolume, 0.0f, 0.0f);
        }

        private void MenuUp()
        {
            // Mirrors MenuDown: stopping at the first entry keeps position - 1 from going below
            // zero.
            if (_menu.Options.Where(o => o.Selected == true).First() == _menu.Options.First()) return;

            int position = 0;
            for (int i = 0; i < _menu.Options.Count(); i++)
            {
                if (_menu.Options[i].Selected) position = i;
            }
            _menu.Options[position].Selected = false;
            _menu.Options[position - 1].Selected = true;

            SoundManager.MenuMove.Play(SoundManager.SoundEffectVolume, 0.0f, 0.0f);
        }

        /// <summary>
        /// Returns the first entry marked Selected, or null when none is.
        /// </summary>
        private MenuOption SelectedOption
        {
            get
            {
                foreach (MenuOption m in _menu.Options)
                {
                    if (m.Selected) return m;
                }
                return null;
            }
        }

        /// <summary>
        /// Over one 24-step cycle the prompt moves +6, +6, -10, -4, 0 and +2 pixels by band,
        /// netting zero, so it returns to its starting Y each cycle. It peaks 12 pixels down at
        /// step 9 and sits 2 above its start at steps 18 to 21. Changing a band without keeping the
        /// net at zero makes the prompt drift.
        /// </summary>
        private void Bounce()
        {

            if (_bounceCount <= 6) start.Position.Y += 1;
            if (_bounceCount > 6 && _bounceCount <= 9) start.Position.Y += 2;
            if (_bounceCount > 9 && _bounceCount <= 14) start.Position.Y -= 2;
            if (_bounceCount > 14 && _bounceCount <= 18) start.Position.Y -= 1;
            if (_bounceCount > 21 && _bounceCount <= 23) start.Position.Y += 1;
            // At step 24 the count resets to 0, and the increment below makes the next step 1.
            if (_bounceCount > 23) { _bounceCount = 0; }
            _bounceCount++;
        }
    }
}
