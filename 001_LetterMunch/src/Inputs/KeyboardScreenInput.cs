using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class KeyboardScreenInput : ScreenInput
    {
        /// <summary>
        /// These fields hide the base class's gamepad fields of the same names. The base fields are
        /// never updated by this class.
        /// </summary>
        public KeyboardState currentInputState;
        public KeyboardState prevInputState;
        private GameTime _gameTime;

        private int _rightPressedDelay = 0;
        private int _leftPressedDelay = 0;
        private int _upPressedDelay = 0;
        private int _downPressedDelay = 0;
        private int _pressDelay = 200;

        public KeyboardScreenInput()
        {
            CurrentActions = new List<BaseInputAction>();
        }

        public override void Capture(GameTime gameTime)
        {
            _gameTime = gameTime;
            // The PlayerIndex overload of Keyboard.GetState is used here, with the same
            // controlling player as the gamepad path.
            currentInputState = Keyboard.GetState(Game1.controllingPlayer);
            // This calls the keyboard overload below, not the base gamepad method.
            SetCurrentActions(currentInputState);
        }

        private void SetCurrentActions(KeyboardState keyboardState)
        {
            CurrentActions.Clear();
        
            // Enter, X, B, P and Escape stand in for the A, X, B, Start and Back buttons. Each
            // fires once per press.
            if (keyboardState.IsKeyDown(Keys.Enter) && prevInputState.IsKeyUp(Keys.Enter))
                CurrentActions.Add(BaseInputAction.ButtonAPressed);

            if (keyboardState.IsKeyDown(Keys.X) && prevInputState.IsKeyUp(Keys.X))
                CurrentActions.Add(BaseInputAction.ButtonXPressed);

            if (keyboardState.IsKeyDown(Keys.B) && prevInputState.IsKeyUp(Keys.B))
                CurrentActions.Add(BaseInputAction.ButtonBPressed);

            if (keyboardState.IsKeyDown(Keys.P) && prevInputState.IsKeyUp(Keys.P))
                CurrentActions.Add(BaseInputAction.StartButton_Pressed);

            if (keyboardState.IsKeyDown(Keys.Escape) && prevInputState.IsKeyUp(Keys.Escape))
                CurrentActions.Add(BaseInputAction.BackButton_Pressed);

            // Space, A, D, ; and ' fire on every frame they are held, with no edge test or delay.
            // This differs from the gamepad, where the shoulder button fires once per press.
            if (keyboardState.IsKeyDown(Keys.Space))
            {
                CurrentActions.Add(BaseInputAction.RightShoulderPressed);
            }

            if (keyboardState.IsKeyDown(Keys.A))
            {
                // A and D raise the delayed stick action names, but here they fire every frame
                // with no 200 ms delay.
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Left);
            }

            if (keyboardState.IsKeyDown(Keys.D))
            {
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Right);
            }

            if (keyboardState.IsKeyDown(Keys.OemSemicolon))
            {
                CurrentActions.Add(BaseInputAction.ThumbstickRight_Left);
            }

            if (keyboardState.IsKeyDown(Keys.OemQuotes))
            {
                CurrentActions.Add(BaseInputAction.ThumbstickRight_Right);
            }

            // Only the Up and Down arrows auto-repeat. They fire on the press, then again each
            // time more than 200 ms of game time has passed while held.
            if (keyboardState.IsKeyDown(Keys.Up) && prevInputState.IsKeyUp(Keys.Up))
            {
                _upPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.GamePadUpPressed);
            }
            if (keyboardState.IsKeyDown(Keys.Up) && prevInputState.IsKeyDown(Keys.Up))
            {
                _upPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_upPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.GamePadUpPressed);
                    _upPressedDelay = 0;
                }
            }

            if (keyboardState.IsKeyDown(Keys.Down) && prevInputState.IsKeyUp(Keys.Down))
            {
                _downPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.GamePadDownPressed);
            }
            if (keyboardState.IsKeyDown(Keys.Down) && prevInputState.IsKeyDown(Keys.Down))
            {
                _downPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_downPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.GamePadDownPressed);
                    _downPressedDelay = 0;
                }
            }

            // Must stay last so the next frame's press and hold tests compare against this frame.
            prevInputState = keyboardState;
        }
    }
}
