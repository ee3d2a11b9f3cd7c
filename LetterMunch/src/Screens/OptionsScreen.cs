/*
 * Runs and draws the options pop-up, a four-entry menu for music volume, sound-effect volume,
 * storage device and credits, with two volume selectors beside it. Each Update maps screen input
 * to actions, then handles back, menu moves, the muncher blink, the title bounce, select, and left
 * or right changes, in that order. The selection is held in the Selected flags of the MenuOption
 * objects, and the menu code needs one of them set at all times. InitScreen restores that by
 * selecting the first entry.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.Inputs;
using LetterMunch.GameObjects;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using LetterMunch.Inputs.GameActions;
using LetterMunch.SavedData;

namespace LetterMunch.Screens
{
    public class OptionsScreen : Screen
    {
        private Texture2D background;
        private Texture2D blackScreen;

        /// <summary>
        /// A shared spot for whichever hint icon Draw picks for the current entry.
        /// </summary>
        Vector2 _iconPosition = new Vector2(334, 550);

        private GenericSprite title;
        private Texture2D menuSelector;
        private Texture2D menuFill;
        private Texture2D menuText;
        private Texture2D _iconChangeSettings;
        private Texture2D _iconSelect;
        private Texture2D muncherOpen;
        private Texture2D muncherClosed;
        private Texture2D muncher;

        /// <summary>
        /// The number of frames the muncher stays open between blinks; muncherCounter counts it
        /// down.
        /// </summary>
        private int muncherBlinkInterval = 180;

        Menu _menu;

        VolumeSelector _musicVolumeSelector;
        VolumeSelector _sfxVolumeSelector;

        /// <summary>
        /// Frame counter for Bounce, running from 1 through 24 before it wraps.
        /// </summary>
        private int _bounceCount = 1;

        /// <summary>
        /// Loads every texture up front and adds the menu entries in display order, and that order
        /// matters because MenuUp and MenuDown move by list index.
        /// </summary>
        public OptionsScreen(Game game, ScreenManager screenManager)
            : base(game)
        {
            this.ScreenManager = screenManager;
            InputActionMapper = new OptionsScreenInputMapper();

            background = content.Load<Texture2D>("pop_blank");
            blackScreen = content.Load<Texture2D>("black");
            title = new GenericSprite(content.Load<Texture2D>("pop_options")) { Position = new Vector2(532, 140) };
            this.menuSelector = content.Load<Texture2D>("pop_options_menu_selector");
            this.menuFill = content.Load<Texture2D>("pop_options_menu_fill");
            this.menuText = content.Load<Texture2D>("pop_menu_options");
            _iconChangeSettings = content.Load<Texture2D>("change_settings");
            _iconSelect = content.Load<Texture2D>("a_select");
            this.muncherOpen = content.Load<Texture2D>("pop_muncher_open");
            this.muncherClosed = content.Load<Texture2D>("pop_muncher_closed");

            _menu = new Menu();
            // Each Value string is matched in Update and Draw to decide what the entry does.
            _menu.Options.Add(new MenuOption { Position = new Vector2(351, 272), Selected = true, Value = OptionsScreenMenuOptions.MusicVolume });
            _menu.Options.Add(new MenuOption { Position = new Vector2(351, 320), Value = OptionsScreenMenuOptions.SoundEffectsVolume });
            _menu.Options.Add(new MenuOption { Position = new Vector2(351, 370), Value = OptionsScreenMenuOptions.ChangeStorageDevice });
            _menu.Options.Add(new MenuOption { Position = new Vector2(351, 419), Value = OptionsScreenMenuOptions.Credits });

            // Both selectors share the same arrow and value-sheet textures and differ only in
            // position and VolumeType.
            Texture2D leftArrow = content.Load < Texture2D>("pop_menu_left");
            Texture2D rightArrow = content.Load<Texture2D>("pop_menu_right");
            Texture2D valuesSheet = content.Load < Texture2D>("pop_values_sheet");

            _musicVolumeSelector = new VolumeSelector(leftArrow, rightArrow,
                                                    valuesSheet ,
                                                    new Vector2(790, 278), VolumeSelector.VolumeType.Music);

            _sfxVolumeSelector = new VolumeSelector(leftArrow, rightArrow,
                                                    valuesSheet,
                                                    new Vector2(790, 326), VolumeSelector.VolumeType.SoundEffect);

            // Needed before the first Draw, because muncher stays null until InitScreen assigns
            // it.
            InitScreen();
        }

        /// <summary>
        /// Reopens the screen on the first entry with the muncher open and a fresh blink countdown;
        /// the title's bounce phase and the volume settings are left as they are.
        /// </summary>
        public void InitScreen()
        {
            muncher = muncherOpen;
            muncherCounter = muncherBlinkInterval;

            foreach (MenuOption mo in _menu.Options)
            {
                mo.Selected = false;
            }
            _menu.Options[0].Selected = true;
        }

        /// <summary>
        /// Falls by one every Update: a value above zero shows the open muncher, and zero or below
        /// shows the closed one.
        /// </summary>
        private int muncherCounter;

        public override void Update(GameTime time)
        {
            // Actions are rebuilt from this frame's screen input before any of the checks below
            // read them.
            InputActionMapper.Map(ScreenManager.ScreenInput.CurrentActions);

            // Back does not return early, so the rest of Update still runs this frame against the
            // same action list.
            if (InputActionMapper.Actions.Contains(ScreenInputAction.OptionsScreen_Back))
            {
                SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0, 0);
                ScreenManager.DisableScreen(this);
                ScreenManager.PauseScreen.InitScreen();
            }

            if (InputActionMapper.Actions.Contains(ScreenInputAction.OptionsScreen_MenuUp))
            {
                MenuUp();
            }

            if (InputActionMapper.Actions.Contains(ScreenInputAction.OptionsScreen_MenuDown))
            {
                MenuDown();
            }

            // Starting from 180, counter values 179 down to 1 show the muncher open for 179
            // frames, values 0 down to -13 show it closed for 14 frames, and at -13 it resets to
            // 180.
            muncherCounter--;
            if (muncherCounter > 0)
            {
                muncher = muncherOpen;
            }
            else
            {
                muncher = muncherClosed;
                if (muncherCounter < -12)
                    muncherCounter = muncherBlinkInterval;
            }

            // Runs every frame, so the title keeps moving for as long as the screen updates.
            Bounce();

            // Select only acts on the storage and credits entries; on a volume entry it just plays
            // the select sound.
            if (InputActionMapper.Actions.Contains(ScreenInputAction.OptionsScreen_Select))
            {
                SoundManager.MenuSelect.Play(SoundManager.SoundEffectVolume, 0, 0);

                //if storage device then
                if (SelectedOption.Value==OptionsScreenMenuOptions.ChangeStorageDevice)
                {
                    SavedDataManager.LoadSavedData();
                }
                if (SelectedOption.Value==OptionsScreenMenuOptions.Credits)
                {
                    // Credits is enabled with false as the second argument, and this screen is not
                    // disabled here.
                    ScreenManager.EnableScreen( ScreenManager.CreditsScreen, false);
                }
                
            }

            // Left and right change only the two volume entries. SelectedOption must not be null
            // here, or reading .Value throws.
            if (InputActionMapper.Actions.Contains(ScreenInputAction.OptionsScreen_ChangeSettingLeft))
            {
                if (SelectedOption.Value == OptionsScreenMenuOptions.MusicVolume)
                {
                    _musicVolumeSelector.Decrease();
                }
                if (SelectedOption.Value == OptionsScreenMenuOptions.SoundEffectsVolume)
                {
                    _sfxVolumeSelector.Decrease();
                }
            }

            if (InputActionMapper.Actions.Contains(ScreenInputAction.OptionsScreen_ChangeSettingRight))
            {
                if (SelectedOption.Value == OptionsScreenMenuOptions.MusicVolume)
                {
                    _musicVolumeSelector.Increase();
                }
                if (SelectedOption.Value == OptionsScreenMenuOptions.SoundEffectsVolume)
                {
                    _sfxVolumeSelector.Increase();
                }
            }
        }

        /// <summary>
        /// Draws back to front: an optional dimming layer, the pop-up, the title, the selection
        /// highlight and muncher, the menu text, the hint icon, then both selectors.
        /// </summary>
        public override void Draw(SpriteBatch batch)
        {

            // The half-black dimming layer appears only when the pause screen isn't visible, and
            // it is sized to the adapter's display mode, not the back buffer.
            if (!ScreenManager.PauseScreen.Visible)
            {
                batch.Draw(blackScreen, new Rectangle(0, 0, GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width,GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height), Color.Black * 0.5f);
            }
            batch.Draw(background, Settings.PopUpPosition, Color.White);
            batch.Draw(title.Texture, title.Position, Color.White);

            // First() throws when no option is selected, so an option must be selected whenever
            // Draw runs.
            batch.Draw(menuFill, _menu.Options.Where(o => o.Selected).First().Position, Color.White * 0.5f);
            batch.Draw(menuSelector, _menu.Options.Where(o => o.Selected).First().Position, Color.White);

            // The muncher is drawn offset by (2, 6) from the selected entry's position.
            batch.Draw(muncher, _menu.Options.Where(o => o.Selected).First().Position + new Vector2(2,6), Color.White);
            batch.Draw(menuText, new Vector2(421, 276), Color.White);

            // The storage and credits entries show the select icon, while the volume entries show
            // the change-settings icon.
            if (SelectedOption.Value == OptionsScreenMenuOptions.ChangeStorageDevice || SelectedOption.Value == OptionsScreenMenuOptions.Credits)
            {
                batch.Draw(_iconSelect, _iconPosition, Color.White);
            }
            else
            {
                batch.Draw(_iconChangeSettings, _iconPosition, Color.White);
            }

            _musicVolumeSelector.Draw(batch);
            _sfxVolumeSelector.Draw(batch);
        }

        #region Options Functions

        /// <summary>
        /// Moves the selection down one entry; for example, index 1 (sound effects) moves to index
        /// 2 (storage device). If several flags were set, the loop keeps the last selected index.
        /// </summary>
        void MenuDown()
        {
            // Returning here at the last entry means nothing moves and no move sound plays.
            if (_menu.Options.Where(o => o.Selected).First() == _menu.Options.Last())
                return;

            int selectedIndex = 0;
            for (int i = 0; i < _menu.Options.Count(); i++)
            {
                if (_menu.Options[i].Selected)
                    selectedIndex = i;
            }
            _menu.Options[selectedIndex].Selected = false;
            _menu.Options[selectedIndex + 1].Selected = true;

            SoundManager.MenuMove.Play(SoundManager.SoundEffectVolume, 0, 0);
        }

        /// <summary>
        /// The mirror of MenuDown: at the first entry the early return leaves the selection
        /// unchanged and plays no sound.
        /// </summary>
        void MenuUp()
        {
            if (_menu.Options.Where(o => o.Selected).First() == _menu.Options.First())
                return;

            int selectedIndex = 0;
            for (int i = 0; i < _menu.Options.Count(); i++)
            {
                if (_menu.Options[i].Selected)
                    selectedIndex = i;
            }
            _menu.Options[selectedIndex].Selected = false;
            _menu.Options[selectedIndex - 1].Selected = true;

            SoundManager.MenuMove.Play(SoundManager.SoundEffectVolume, 0, 0);

        }

        /// <summary>
        /// Returns the first selected option in list order, or null when none is set; the callers
        /// in this class read .Value directly.
        /// </summary>
        MenuOption SelectedOption
        {
            get
            {
                foreach (MenuOption mo in _menu.Options)
                {
                    if (mo.Selected)
                        return mo;
                }
                return null;
            }
        }

        #endregion

        /// <summary>
        /// String tags stored in each MenuOption's Value and compared in Update and Draw to decide
        /// what an entry does.
        /// </summary>
        private class OptionsScreenMenuOptions
        {
            public static string MusicVolume = "MusicVolume";
            public static string SoundEffectsVolume = "SoundEffectsVolume";
            public static string ChangeStorageDevice = "ChangeStorageDevice";
            public static string Credits = "Credits";
        }

        /// <summary>
        /// Moves the title through a 24-frame cycle: down 12 pixels over counts 1 to 9, up 14 over
        /// counts 10 to 18, still for counts 19 to 21, then down 2 over counts 22 and 23. The net
        /// change is zero, so the title never drifts.
        /// </summary>
        private void Bounce()
        {
            if (_bounceCount <= 6)
            {
                title.Position.Y += 1;
            }
            if (_bounceCount > 6 && _bounceCount <= 9)
            {
                title.Position.Y += 2;
            }
            if (_bounceCount > 9 && _bounceCount <= 14)
            {
                title.Position.Y -= 2;
            }
            if (_bounceCount > 14 && _bounceCount <= 18)
            {
                title.Position.Y -= 1;
            }
            if (_bounceCount > 21 && _bounceCount <= 23)
            {
                title.Position.Y += 1;
            }
            // At 24 the counter drops to 0 and the increment below makes it 1, so count 24 itself
            // moves nothing.
            if (_bounceCount > 23)
            {
                _bounceCount = 0;
            }
            _bounceCount++;
        }
    }
}
