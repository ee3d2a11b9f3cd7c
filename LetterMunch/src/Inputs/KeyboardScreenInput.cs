/*
 * Turns keyboard state into the same BaseInputAction values that the gamepad input in ScreenInput
 * produces, so screens read CurrentActions without regard to the device. Capture stores the
 * frame's GameTime, reads the keyboard for Game1.controllingPlayer and rebuilds the action list.
 * The previous state, saved at the end of each rebuild, lets button-like keys fire once per press.
 * Held movement keys repeat through millisecond counters that persist across frames. Capture must
 * run once per frame, because both the press checks and the repeat timing depend on consecutive
 * calls.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class KeyboardScreenInput : ScreenInput
    {
        /// <summary>
        /// These keyboard states hide the base class's gamepad fields of the same names; this class
        /// reads and writes only its own.
        /// </summary>
        public KeyboardState currentInputState;
        /// <summary>
        /// Starts as the default state with no keys down, so a key already held at the first
        /// Capture counts as a new press.
        /// </summary>
        public KeyboardState prevInputState;
        /// <summary>
        /// Set by each Capture so the repeat counters below can add that frame's elapsed
        /// milliseconds.
        /// </summary>
        private GameTime _gameTime;

        /// <summary>
        /// Millisecond counters for held-key repeat. Each resets on a fresh press and after each
        /// repeat, and must exceed _pressDelay, which is 200, to fire again.
        /// </summary>
        private int _rightPressedDelay = 0;
        private int _leftPressedDelay = 0;
        private int _upPressedDelay = 0;
        private int _downPressedDelay = 0;
        private int _pressDelay = 200;

        /// <summary>
        /// Starts with an empty action list; CurrentActions itself is declared on ScreenInput.
        /// </summary>
        public KeyboardScreenInput()
        {
            CurrentActions = new List<BaseInputAction>();
        }

        public override void Capture(GameTime gameTime)
        {
            _gameTime = gameTime;
            currentInputState = Keyboard.GetState(Game1.controllingPlayer);
            SetCurrentActions(currentInputState);
        }

        private void SetCurrentActions(KeyboardState keyboardState)
        {
            // Actions last for one Capture only, because the list is emptied before this frame's
            // keys are examined.
            CurrentActions.Clear();
        
            // Enter, X, B, Y, P and Escape stand in for the A, X, B, Y, Start and Back buttons.
            // Each fires once per press.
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

            if (keyboardState.IsKeyDown(Keys.Y) && prevInputState.IsKeyUp(Keys.Y))
                CurrentActions.Add(BaseInputAction.ButtonYPressed);

            // Space stands in for the right shoulder and fires once per press.
            if (keyboardState.IsKeyDown(Keys.Space) && prevInputState.IsKeyUp(Keys.Space))
            {
                CurrentActions.Add(BaseInputAction.RightShoulderPressed);
            }

            // A and D stand in for the left stick: the NoDelay actions fire on every frame held.
            if (keyboardState.IsKeyDown(Keys.A))
            {
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Left_NoDelay);
            }

            if (keyboardState.IsKeyDown(Keys.D))
            {
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Right_NoDelay);
            }

            // A, D, ; and ' fire their stick actions on the press, then again each time more than
            // 200 ms of game time has passed while held. As on the gamepad, the left and right
            // sticks share the left and right delay counters.
            if (keyboardState.IsKeyDown(Keys.A) && prevInputState.IsKeyUp(Keys.A))
            {
                // A fresh press restarts the count, so the first repeat comes a full delay after
                // the press.
                _leftPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Left);
            }
            if (keyboardState.IsKeyDown(Keys.A) && prevInputState.IsKeyDown(Keys.A))
            {
                // The cast truncates each frame's time. At 60 frames per second each held frame
                // adds 16, so the counter first exceeds 200 on the 13th held frame (208); the
                // action repeats then and the count restarts.
                _leftPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_leftPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickLeft_Left);
                    _leftPressedDelay = 0;
                }
            }

            if (keyboardState.IsKeyDown(Keys.D) && prevInputState.IsKeyUp(Keys.D))
            {
                _rightPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Right);
            }
            if (keyboardState.IsKeyDown(Keys.D) && prevInputState.IsKeyDown(Keys.D))
            {
                _rightPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_rightPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickLeft_Right);
                    _rightPressedDelay = 0;
                }
            }

            if (keyboardState.IsKeyDown(Keys.OemSemicolon) && prevInputState.IsKeyUp(Keys.OemSemicolon))
            {
                _leftPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickRight_Left);
            }
            if (keyboardState.IsKeyDown(Keys.OemSemicolon) && prevInputState.IsKeyDown(Keys.OemSemicolon))
            {
                _leftPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_leftPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickRight_Left);
                    _leftPressedDelay = 0;
                }
            }

            if (keyboardState.IsKeyDown(Keys.OemQuotes) && prevInputState.IsKeyUp(Keys.OemQuotes))
            {
                _rightPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickRight_Right);
            }
            if (keyboardState.IsKeyDown(Keys.OemQuotes) && prevInputState.IsKeyDown(Keys.OemQuotes))
            {
                _rightPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_rightPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickRight_Right);
                    _rightPressedDelay = 0;
                }
            }

            // The Up and Down arrows fire on the press, then again each time more than 200 ms of
            // game time has passed while held.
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

            // Saved last so the next frame's checks compare against this frame. Saving it before
            // the checks would make current and previous equal, and no press would ever register.
            prevInputState = keyboardState;
        }
    }
}
