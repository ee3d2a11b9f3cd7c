/*
 * Shows the credits pop-up with a title that bobs up and down, and closes it when the mapped back
 * action arrives. Update maps the shared screen input through ControlsScreenInputMapper. On the
 * back action it plays a sound, disables this screen and re-initialises the pause screen, then
 * advances the bounce.
 */
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.Screens
{
    public class CreditsScreen : Screen
    {
        private Texture2D background;
        private GenericSprite title;

        /// <summary>
        /// The step within a 24-call cycle that drives Bounce; it starts at 1.
        /// </summary>
        private int _bounceCount = 1;

        public CreditsScreen(Game game, ScreenManager screenManager)
            : base(game)
        {
            ScreenManager = screenManager;
            InputActionMapper = new ControlsScreenInputMapper();

            background = content.Load<Texture2D>("pop_credits");
            title = new GenericSprite(content.Load<Texture2D>("pop_credits_title")) { Position = new Vector2(515, 140) };
        }

        public override void Update(GameTime time)
        {
            InputActionMapper.Map(ScreenManager.ScreenInput.CurrentActions);
            if (InputActionMapper.Actions.Contains(Inputs.GameActions.ScreenInputAction.ControlsScreen_Back))
            {
                SoundManager.MenuBack.Play(SoundManager.SoundEffectVolume, 0, 0);
                ScreenManager.DisableScreen(this);
                ScreenManager.PauseScreen.InitScreen();
            }
            // Runs even on the update that disables the screen.
            Bounce();
        }

        public override void Draw(SpriteBatch batch)
        {
            batch.Draw(background, Settings.PopUpPosition, Color.White);
            batch.Draw(title.Texture, title.Position, Color.White);
        }

        private void Bounce()
        {
            // Trace from y = 140: calls 1 to 6 add 1 each and calls 7 to 9 add 2 (y = 152). Calls
            // 10 to 14 subtract 2 and calls 15 to 18 subtract 1 (y = 138). Calls 19 to 21 leave y
            // alone, and calls 22 and 23 add 1, returning to 140. Call 24 moves nothing and wraps
            // the count back to 1, so each cycle nets zero drift.
            if (_bounceCount <= 6) title.Position.Y += 1;
            if (_bounceCount > 6 && _bounceCount <= 9) title.Position.Y += 2;
            if (_bounceCount > 9 && _bounceCount <= 14) title.Position.Y -= 2;
            if (_bounceCount > 14 && _bounceCount <= 18) title.Position.Y -= 1;
            if (_bounceCount > 21 && _bounceCount <= 23) title.Position.Y += 1;

            if (_bounceCount > 23) _bounceCount = 0;
            _bounceCount++;
        }
    }
}
