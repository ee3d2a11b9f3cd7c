/*
 * Shows the game-over panel with a bouncing title, saves the game once each time it is shown, and
 * after a two-second delay lets the player start a new game or return to the title screen. Both
 * choices reset the save flag, the timer and the menu flag, so the next showing saves and waits
 * again.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using LetterMunch.Inputs.GameActions;
using LetterMunch.SavedData;

namespace LetterMunch.Screens
{
    public class GameOverScreen: Screen
    {
    	private Texture2D background;
        private Texture2D backgroundBlank;
        private GenericSprite title;

        private float _elapsedTime;
        /// <summary>
        /// Guards the save so it runs on the first Update after the screen appears, not on every
        /// frame.
        /// </summary>
        public bool gameSaved = false;
        private bool _enableMenu;
        private int _bounceCount;

        public GameOverScreen(Game game, ScreenManager screenManager) : base(game)
        {
            ScreenManager = screenManager;
            InputActionMapper = new GameOverScreenInputMapper();

            background = content.Load<Texture2D>("pop_gameover");
            backgroundBlank = content.Load<Texture2D>("pop_gameover_blank");
            title = new GenericSprite(content.Load<Texture2D>("pop_gameover_title"));
            title.Position = new Vector2(466, 366);

            _elapsedTime = 0;
            _enableMenu = false;
            _bounceCount = 1;
        }

        public override void Update(GameTime time)
        {
            // Runs before the delay check, so the title bounces during the two seconds as well.
            Bounce();

            if (!gameSaved)
            {
                gameSaved = true;
                SavedDataManager.SaveGame();
            }

            _elapsedTime += (float)time.ElapsedGameTime.TotalMilliseconds;

            // Input is ignored until 2000 ms of game time have passed, and the full background
            // only appears after that.
            if(_elapsedTime < 2000)
                return;

            _enableMenu = true;

            if (InputActionMapper.Actions.Contains(ScreenInputAction.GameOverScreen_NewGame))
            {
                ScreenManager.DisableScreen(ScreenManager.GameOverScreen);

                gameSaved = false;
                _enableMenu = false;
                _elapsedTime = 0;
                ScreenManager.PlayScreen.StartGame();
            }
            else if(InputActionMapper.Actions.Contains(ScreenInputAction.GameOverScreen_Quit))
            {
                // Passing true hides every other screen, PlayScreen included.
                ScreenManager.EnableScreen(ScreenManager.TitleScreen, true);

                gameSaved = false;
                _enableMenu = false;
                _elapsedTime = 0;
            }
        }

        public override void Draw(SpriteBatch batch)
        {
            Texture2D tex = backgroundBlank;

            if (_enableMenu)
            {
                tex = background;
            }
            
            //Draw background
            batch.Draw(tex, new Vector2(348, 350),
                Color.White);

            //Draw the game over funny business..
            batch.Draw(title.Texture, title.Position,
                Color.White);
        }

        //Animates the view by bouncing the title
        private void Bounce()
        {
            // One cycle covers counts 1 to 24: up 6, up 6 more, down 10, down 4, still for three
            // frames, up 2, still once, so the title returns to where it started.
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
            // The reset to 0 is followed by the increment, so the next frame restarts the cycle at
            // 1.
            if (_bounceCount > 23)
				_bounceCount = 0;
			

            _bounceCount++;
        }
    }
}
