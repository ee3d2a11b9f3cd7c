/*
 * Shows six instruction pages with a bouncing title and fixed navigation sprites. The constructor
 * loads every texture up front. Update reads the actions produced by
 * InstructionsScreenInputMapper. Back plays a sound, disables this screen and re-initializes the
 * pause screen. Menu left or right switches to the controls screen. Page left or right moves the
 * page within 1 to 6. Bounce then moves the title on every frame. Draw dims the display when the
 * title screen is visible, then draws the popup background, the current page, the title and the
 * navigation sprites.
 */
using System.Collections.Generic;
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using GameActions = LetterMunch.Inputs.GameActions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.Screens
{
    public class HowToPlayScreen : Screen
    {
        private Texture2D background;
        private Texture2D blackScreen;
        private GenericSprite title;
        private SpriteFont font;

        /// <summary>
        /// Six page textures, picked by _currentPage through GetCurrentPageTexture.
        /// </summary>
        private Texture2D _textPage1;
        private Texture2D _textPage2;
        private Texture2D _textPage3;
        private Texture2D _textPage4;
        private Texture2D _textPage5;
        private Texture2D _textPage6;

        /// <summary>
        /// One-based; the page buttons keep it between 1 and 6.
        /// </summary>
        private int _currentPage;

        /// <summary>
        /// Six sprites at Y 160, placed left to right: the LB button, a controls label, a left
        /// arrow, a right arrow, another controls label and the RB button.
        /// </summary>
        private List<GenericSprite> navigation;

        public HowToPlayScreen(Game game, ScreenManager screenManager) : base(game)
        {
            ScreenManager = screenManager;

            // Supplies the Actions list that Update checks every frame.
            InputActionMapper = new InstructionsScreenInputMapper();

            // content comes from the base Screen. Every asset is loaded here, so constructing the
            // screen loads all of them.
            background = content.Load<Texture2D>("pop_blank");
            blackScreen = content.Load<Texture2D>("black");

            _textPage1 = content.Load<Texture2D>("pop_instructions_1");
            _textPage2 = content.Load<Texture2D>("pop_instructions_2");
            _textPage3 = content.Load<Texture2D>("pop_instructions_3");
            _textPage4 = content.Load<Texture2D>("pop_instructions_4");
            _textPage5 = content.Load<Texture2D>("pop_instructions_5");
            _textPage6 = content.Load<Texture2D>("pop_instructions_6");

            // Opens on the first page.
            _currentPage = 1;

            font = content.Load<SpriteFont>("Fonts/HowToPlayFont");

            // The starting Y of 140 is where Bounce's cycle begins and ends.
            title = new GenericSprite(content.Load<Texture2D>("pop_instructions"))
            {
                Position = new Vector2(474, 140)
            };

            navigation = new List<GenericSprite>(6);
            navigation.Add(
                new GenericSprite(content.Load<Texture2D>("button_lb"))
                {
                    Position = new Vector2(215, 160)
                }
            );
            navigation.Add(
                new GenericSprite(content.Load<Texture2D>("pop_controls_small"))
                {
                    Position = new Vector2(282, 160)
                }
            );
            navigation.Add(
                new GenericSprite(content.Load<Texture2D>("pop_menu_left"))
                {
                    Position = new Vector2(397, 160)
                }
            );
            navigation.Add(
                new GenericSprite(content.Load<Texture2D>("pop_menu_right"))
                {
                    Position = new Vector2(854, 160)
                }
            );
            navigation.Add(
                new GenericSprite(content.Load<Texture2D>("pop_controls_small"))
                {
                    Position = new Vector2(888, 160)
                }
            );
            navigation.Add(
                new GenericSprite(content.Load<Texture2D>("button_rb"))
                {
                    Position = new Vector2(1010, 160)
                }
            );
        }

        /// <summary>
        /// Frame counter for Bounce. It runs 1 to 24 and then wraps back to 1.
        /// </summary>
        private int _bounceCount = 1;

        public override void Update(GameTime time)
        {
            // These checks are not exclusive. After the screen is disabled the rest of Update
            // still runs, so page changes and Bounce also apply on that frame.
            if (InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.InstructionsScreen_Back))
            {
                SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0f, 0f);
                ScreenManager.DisableScreen(this);
                ScreenManager.PauseScreen.InitScreen();
            }

            // Either direction goes to the same controls screen.
            if (InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.InstructionsScreen_MenuLeft) ||
                InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.InstructionsScreen_MenuRight))
            {
                SoundManager.MenuSwish.Play(SoundManager.SoundEffectVolume, 0f, 0f);
                ScreenManager.DisableScreen(this);
                ScreenManager.EnableScreen(ScreenManager.ControlsScreen, false);
            }

            // The guards clamp the page. PageLeft on page 1 and PageRight on page 6 do nothing.
            if (InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.InstructionsScreen_PageLeft))
            {
                if (_currentPage > 1)
                    _currentPage--;
            }

            if (InputActionMapper.Actions.Contains(GameActions.ScreenInputAction.InstructionsScreen_PageRight))
            {
                if (_currentPage < 6)
                    _currentPage++;
            }

            Bounce();
        }

        public override void Draw(SpriteBatch batch)
        {
            // Covers the whole display mode, not the back buffer, with black at 50% opacity.
            if (ScreenManager.TitleScreen.Visible)
            {
                batch.Draw(blackScreen,
                    new Microsoft.Xna.Framework.Rectangle(0, 0,
                        Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width,
                        Microsoft.Xna.Framework.Graphics.GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height),
                    Color.Black*0.5f);
            }

            batch.Draw(background, Settings.PopUpPosition, Color.White);
            // Every page is drawn at (208, 200).
            batch.Draw(GetCurrentPageTexture(), new Vector2(208, 200), Color.White);
            batch.Draw(title.Texture, title.Position, Color.White);

            foreach (var sprite in navigation)
            {
                batch.Draw(sprite.Texture, sprite.Position, Color.White);
            }


            var textColor = new Color(28, 98, 133);
        }

        /// <summary>
        /// Values outside 1 to 6 fall back to page 1.
        /// </summary>
        private Texture2D GetCurrentPageTexture()
        {
            switch (_currentPage)
            {
                case 1:
                    return _textPage1;
                case 2:
                    return _textPage2;
                case 3:
                    return _textPage3;
                case 4:
                    return _textPage4;
                case 5:
                    return _textPage5;
                case 6:
                    return _textPage6;
                default:
                    return _textPage1;
            }
        }

        /// <summary>
        /// Moves by frame count, not elapsed time. Counts 1–6 move +1 (6 px), 7–9 move +2 (6 px),
        /// 10–14 move −2 (−10 px) and 15–18 move −1 (−4 px). Counts 19–21 don't move, and 22–23
        /// move +1 (2 px). The net change is 0, with the title lowest (12 px down) after count 9.
        /// At 24 nothing moves and the count wraps to 1.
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
            // Resets to 0 so the increment below brings it to 1, which starts the next cycle.
            if (_bounceCount > 23)
                _bounceCount = 0;

            _bounceCount++;
        }
    }
}
