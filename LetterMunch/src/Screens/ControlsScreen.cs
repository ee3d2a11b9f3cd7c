/*
 * Pop-up showing the game's controls picture with a bobbing title and navigation hints. The
 * constructor loads every texture and fixes all positions once. Update reacts to the actions found
 * in InputActionMapper.Actions and then advances the title's bob, and Draw paints the pop-up over
 * the screen behind it. Back returns to the pause screen; either menu direction swaps to the
 * how-to-play screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using LetterMunch.GameObjects;
using LetterMunch.Helpers;
using LetterMunch.Inputs;
using Microsoft.Xna.Framework.Media;
using LetterMunch.Inputs.GameActions;
using System.Collections.Generic;

namespace LetterMunch.Screens
{
    public class ControlsScreen : Screen
    {
        private Texture2D background;
        private Texture2D blackScreen;

        private GenericSprite title;
        private List<GenericSprite> navigation;
        /// <summary>
        /// Bounce step counter; runs from 1 to 24, then wraps back to 1.
        /// </summary>
        int _bounceCount = 1;

        public ControlsScreen(Game game, ScreenManager screenManager)
            : base(game)
        {
            ScreenManager = screenManager;

            InputActionMapper = new ControlsScreenInputMapper();

            background = content.Load<Texture2D>("pop_controls");
            blackScreen = content.Load<Texture2D>("black");
            title = new GenericSprite(content.Load<Texture2D>("pop_controls_title"));
            title.Position = new Vector2(515, 140);

            // Six hint sprites at y 160, mirrored: LB button, label and arrow on the left, then
            // arrow, label and RB button on the right.
            navigation = new List<GenericSprite>(6);

            navigation.Add(new GenericSprite(content.Load<Texture2D>("button_lb")) { Position = new Vector2(215, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_instructions_small")) { Position = new Vector2(280, 160) });

            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_menu_left")) { Position = new Vector2(438, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_menu_right")) { Position = new Vector2(814, 160) });

            navigation.Add(new GenericSprite(content.Load<Texture2D>("pop_instructions_small")) { Position = new Vector2(846, 160) });
            navigation.Add(new GenericSprite(content.Load<Texture2D>("button_rb")) { Position = new Vector2(1010, 160) });
           
        }


        public override void Update(GameTime time)
        {
            if (InputActionMapper.Actions.Contains(ScreenInputAction.ControlsScreen_Back))
            {
                SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0f, 0f);
                ScreenManager.DisableScreen(this);
                ScreenManager.PauseScreen.InitScreen();
            }

            // Both directions lead to the same how-to-play screen, so either one toggles between
            // the two pages.
            if (InputActionMapper.Actions.Contains(ScreenInputAction.ControlsScreen_MenuLeft) ||
                InputActionMapper.Actions.Contains(ScreenInputAction.ControlsScreen_MenuRight))
            {
                SoundManager.MenuSwish.Play(SoundManager.SoundEffectVolume, 0f, 0f);
                ScreenManager.DisableScreen(this);
                ScreenManager.EnableScreen(ScreenManager.HowToPlayScreen, false);
            }

            Bounce();
        }

        public override void Draw(SpriteBatch batch)
        {
            // Dims the whole display with 50% black only while the title screen is visible behind
            // this pop-up.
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
        }

        /// <summary>
        /// Bobs the title over a 24-call loop, with screen y growing downward. Calls 1–9 move it 12
        /// px down, calls 10–18 move it 14 px up, 19–21 hold, and 22–23 add 2 px, ending back at
        /// the start. Call 24 sets the counter to 0 and the increment turns it into 1, restarting
        /// the loop with zero net drift.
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
