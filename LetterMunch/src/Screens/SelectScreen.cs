/*
 * Opening screen that waits for the select action and picks the controlling player. When the
 * mapper reports SelectScreen_Select, Update scans pads One to Four for A or Start and records the
 * first pad found as the controlling player, using that pad's gamertag if its gamer is signed in.
 * It then plays the select sound, loads saved data and switches to the title screen. On every
 * frame, Bounce nudges the press-A sprite through a 24-frame cycle.
 */
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using LetterMunch.Inputs.GameActions;
using LetterMunch.SavedData;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LetterMunch.Screens
{
    public class SelectScreen : Screen
    {
        private Texture2D background;
        GenericSprite pressA;
        GenericSprite cloud;
        /// <summary>
        /// Step within the bounce cycle, 1 to 24; see Bounce.
        /// </summary>
        private int _bounceCount = 1;

        

        public SelectScreen(Game game, ScreenManager screenManager) : base(game)
        {
            ScreenManager = screenManager;
            InputActionMapper = new SelectScreenInputMapper();
            background = content.Load<Texture2D>("letter_munch_title");
            pressA = new GenericSprite(content.Load<Texture2D>("pressA"));
            pressA.Position = new Vector2(384, 446);
            cloud = new GenericSprite(content.Load<Texture2D>("select_cloud"));
            cloud.Position = new Vector2(379, 414);
        }

        public override void Update(GameTime time)
        {
            // The saved-data load and the title-screen switch below run even when no pad in the
            // loop shows A or Start pressed.
            if (InputActionMapper.Actions.Contains(ScreenInputAction.SelectScreen_Select))
            {
                // Detect any A button press to decide who will be the controlling player
                for (var p = PlayerIndex.One; p <= PlayerIndex.Four; p++)
                {
                    // GetState reads the current pad state, so the button must still be down on
                    // this frame for that pad to be chosen.
                    if (GamePad.GetState(p).Buttons.A == ButtonState.Pressed || GamePad.GetState(p).Buttons.Start == ButtonState.Pressed)
                    {
                        // We found the controlling player. We will save the index and exit the loop
                        // We should get the gamer tag as well if the player is signed in
                        Game1.controllingPlayer = p;
                        Player.ControllerIndex = p;
                        // Gamer is cleared and Name set to a default first, so an earlier player's
                        // gamer does not carry over; PlayerIndex.Two gives "Player Two".
                        Player.Gamer = null;
                        Player.Name = "Player " + p;

                        foreach (var gamer in SignedInGamer.SignedInGamers)
                        {
                            if (gamer.PlayerIndex == p)
                            {
                                Player.Gamer = gamer;
                                Player.Name = gamer.Gamertag;
                                break;
                            }
                        }

                        SoundManager.MenuSelect.Play(SoundManager.SoundEffectVolume, 0, 0);

                        break;
                    }
                }
                
                // Leaving the opening screen and allow saved data to load
                SavedDataManager.LoadSavedData();
                ScreenManager.EnableScreen(ScreenManager.TitleScreen, true);
            }
            Bounce();
        }

        public override void Draw(SpriteBatch batch)
        {

            batch.Draw(background, Vector2.Zero, Color.White);
            batch.Draw(pressA.Texture, pressA.Position, Color.White);
        }

        /// <summary>
        /// In one cycle, counts 1-6 move +1 each and 7-9 move +2 each (+12), 10-14 move −2 and
        /// 15-18 move −1 (−14), 19-21 hold, and 22-23 move +1 each (+2), so Y nets zero. At 24 the
        /// count resets to 0 and steps to 1, which makes a 24-frame loop.
        /// </summary>
        private void Bounce()
        {
            if(_bounceCount <= 6)
            {
                pressA.Position.Y += 1;
            }
            if (_bounceCount >6 && _bounceCount <= 9)
            {
                pressA.Position.Y += 2;
            }
            if(_bounceCount > 9 && _bounceCount <= 14)
            {
                pressA.Position.Y -= 2;
            }
            if(_bounceCount > 14 && _bounceCount <= 18)
            {
                pressA.Position.Y -= 1;
            }
            if(_bounceCount > 21 && _bounceCount <= 23)
            {
                pressA.Position.Y += 1;
            }
            if(_bounceCount > 23)
            {
                _bounceCount = 0;
            }
            _bounceCount += 1;
        }
    }
}
