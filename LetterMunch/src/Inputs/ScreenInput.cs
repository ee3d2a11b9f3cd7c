/*
 * Reads the controlling player's gamepad once per frame and turns it into a list of
 * BaseInputAction values that screens read from CurrentActions. Face, Start, Back and shoulder
 * buttons fire only on the frame they go from released to pressed. Triggers and the NoDelay
 * left-stick actions fire on every frame they are active. Stick and D-pad directions fire on the
 * first active frame, then repeat while held, timed by millisecond counters that persist between
 * frames. Capture is virtual, so a subclass can read another device while keeping the same action
 * list.
 */
using System.Collections.Generic;
using LetterMunch.Inputs.GameActions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace LetterMunch.Inputs
{        
    public class ScreenInput
    {
        public GamePadState currentInputState;
        /// <summary>
        /// Starts as the default GamePadState, with buttons released and sticks at 0, so anything
        /// active at the first Capture counts as newly pressed.
        /// </summary>
        public GamePadState prevInputState;
        /// <summary>
        /// Stored by Capture so SetCurrentActions can add each frame's elapsed time to the repeat
        /// counters.
        /// </summary>
        private GameTime _gameTime;

        /// <summary>
        /// Rebuilt on every Capture, so readers see only the most recent frame's actions.
        /// </summary>
        public List<BaseInputAction> CurrentActions;

        /// <summary>
        /// Counters are shared by direction, not by control. _upPressedDelay serves left-stick up
        /// and D-pad up, and _downPressedDelay their down counterparts. _leftPressedDelay serves
        /// the left stick, right stick and D-pad going left, and _rightPressedDelay the same three
        /// going right. When two controls for one direction are held together, each adds the
        /// frame's time, so the counter grows twice per frame.
        /// </summary>
        private int _rightPressedDelay = 0;
        private int _leftPressedDelay = 0;
        private int _upPressedDelay = 0;
        private int _downPressedDelay = 0;
        private int _pressDelay = 200;

        public ScreenInput()
        {
            CurrentActions = new List<BaseInputAction>();
        }

        /// <summary>
        /// Virtual so KeyboardScreenInput can read the keyboard instead. The GameTime must be
        /// stored before SetCurrentActions runs, because the repeat counters read it.
        /// </summary>
        public virtual void Capture(GameTime gameTime)
        {
            _gameTime = gameTime;
            currentInputState = GamePad.GetState(Game1.controllingPlayer);
            SetCurrentActions(currentInputState);
        }

        private void SetCurrentActions(GamePadState gamePadState)
        {
            // Emptied first so that an action appears only in the frame that produced it.
            CurrentActions.Clear();

            if (gamePadState.Buttons.A == ButtonState.Pressed && prevInputState.Buttons.A == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.ButtonAPressed);
            }

            if (gamePadState.Buttons.X == ButtonState.Pressed && prevInputState.Buttons.X == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.ButtonXPressed);
            }

            if (gamePadState.Buttons.B == ButtonState.Pressed && prevInputState.Buttons.B == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.ButtonBPressed);
            }

            if (gamePadState.Buttons.Y == ButtonState.Pressed && prevInputState.Buttons.Y == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.ButtonYPressed);
            }

            if (gamePadState.Buttons.Start == ButtonState.Pressed && prevInputState.Buttons.Start == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.StartButton_Pressed);
            }

            if (gamePadState.Buttons.Back == ButtonState.Pressed && prevInputState.Buttons.Back == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.BackButton_Pressed);
            }

            // Any trigger value above 0 counts, and it fires on every frame it is held, not once
            // per press.
            if (gamePadState.Triggers.Left > 0)
            {
                CurrentActions.Add(BaseInputAction.TriggerLeftPressed);
            }

            if (gamePadState.Triggers.Right > 0)
            {
                CurrentActions.Add(BaseInputAction.TriggerRightPressed);
            }

            if (gamePadState.Buttons.RightShoulder == ButtonState.Pressed && prevInputState.Buttons.RightShoulder == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.RightShoulderPressed);
            }

            if (gamePadState.Buttons.LeftShoulder == ButtonState.Pressed && prevInputState.Buttons.LeftShoulder == ButtonState.Released)
            {
                CurrentActions.Add(BaseInputAction.LeftShoulderPressed);
            }

            // Any nonzero X counts. These NoDelay actions fire on every frame the stick is off
            // centre, alongside the delayed actions further down.
            if (gamePadState.ThumbSticks.Left.X < 0)
            {
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Left_NoDelay);
            }

            if (gamePadState.ThumbSticks.Left.X > 0)
            {
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Right_NoDelay);
            }

            // A fresh push needs the previous Y to be exactly 0. A stick that passes from up to
            // down between two captures matches neither this branch nor any down branch for that
            // capture.
            if (gamePadState.ThumbSticks.Left.Y > 0 && prevInputState.ThumbSticks.Left.Y == 0)
            {
                _upPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Up);
            }
            if (gamePadState.ThumbSticks.Left.Y > 0 && prevInputState.ThumbSticks.Left.Y > 0)
            {
                // At 60 frames per second the cast gives 16 per held frame, so after the push the
                // counter passes 200 on the 13th held frame (208). The action then fires again and
                // the count restarts at 0.
                _upPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_upPressedDelay>_pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickLeft_Up);
                    _upPressedDelay = 0;
                }                
            }


            if (gamePadState.ThumbSticks.Left.Y < 0 && prevInputState.ThumbSticks.Left.Y == 0)
            {
                _downPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Down);
            }
            if (gamePadState.ThumbSticks.Left.Y < 0 && prevInputState.ThumbSticks.Left.Y < 0)
            {
                _downPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_downPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickLeft_Down);
                    _downPressedDelay = 0;
                }
            }

            if (gamePadState.ThumbSticks.Left.X < 0 && prevInputState.ThumbSticks.Left.X == 0)
            {
                _leftPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Left);
            }
            if (gamePadState.ThumbSticks.Left.X < 0 && prevInputState.ThumbSticks.Left.X < 0)
            {
                _leftPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_leftPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickLeft_Left);
                    _leftPressedDelay = 0;
                }
            }

            if (gamePadState.ThumbSticks.Left.X > 0 && prevInputState.ThumbSticks.Left.X == 0)
            {
                _rightPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickLeft_Right);
            }
            if (gamePadState.ThumbSticks.Left.X > 0 && prevInputState.ThumbSticks.Left.X > 0)
            {
                _rightPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_rightPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickLeft_Right);
                    _rightPressedDelay = 0;
                }
            }

            // Only the right stick's X axis is read; its Y axis produces no action.
            if (gamePadState.ThumbSticks.Right.X < 0 && prevInputState.ThumbSticks.Right.X == 0)
            {
                _leftPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickRight_Left);
            }
            if (gamePadState.ThumbSticks.Right.X < 0 && prevInputState.ThumbSticks.Right.X < 0)
            {
                _leftPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_leftPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickRight_Left);
                    _leftPressedDelay = 0;
                }
            }

            if (gamePadState.ThumbSticks.Right.X > 0 && prevInputState.ThumbSticks.Right.X == 0)
            {
                _rightPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.ThumbstickRight_Right);
            }
            if (gamePadState.ThumbSticks.Right.X > 0 && prevInputState.ThumbSticks.Right.X > 0)
            {
                _rightPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_rightPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.ThumbstickRight_Right);
                    _rightPressedDelay = 0;
                }
            }

            // D-pad directions follow the same press-then-repeat pattern as the sticks, using the
            // counters they share with them.
            if (gamePadState.DPad.Up == ButtonState.Pressed && prevInputState.DPad.Up == ButtonState.Released)
            {
                _upPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.GamePadUpPressed);
            }
            if (gamePadState.DPad.Up == ButtonState.Pressed && prevInputState.DPad.Up == ButtonState.Pressed)
            {
                _upPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_upPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.GamePadUpPressed);
                    _upPressedDelay = 0;
                }
            }

            if (gamePadState.DPad.Down == ButtonState.Pressed && prevInputState.DPad.Down == ButtonState.Released)
            {
                _downPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.GamePadDownPressed);
            }
            if (gamePadState.DPad.Down == ButtonState.Pressed && prevInputState.DPad.Down == ButtonState.Pressed)
            {
                _downPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds; ;
                if (_downPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.GamePadDownPressed);
                    _downPressedDelay = 0;
                }
            }

            if (gamePadState.DPad.Left == ButtonState.Pressed && prevInputState.DPad.Left == ButtonState.Released)
            {
                _leftPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.GamePadLeftPressed);
            }
            if (gamePadState.DPad.Left == ButtonState.Pressed && prevInputState.DPad.Left == ButtonState.Pressed)
            {
                _leftPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_leftPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.GamePadLeftPressed);
                    _leftPressedDelay = 0;
                }
            }

            if (gamePadState.DPad.Right == ButtonState.Pressed && prevInputState.DPad.Right == ButtonState.Released)
            {
                _rightPressedDelay = 0;
                CurrentActions.Add(BaseInputAction.GamePadRightPressed);
            }
            if (gamePadState.DPad.Right == ButtonState.Pressed && prevInputState.DPad.Right == ButtonState.Pressed)
            {
                _rightPressedDelay += (int)_gameTime.ElapsedGameTime.TotalMilliseconds;
                if (_rightPressedDelay > _pressDelay)
                {
                    CurrentActions.Add(BaseInputAction.GamePadRightPressed);
                    _rightPressedDelay = 0;
                }
            }

            // This must stay the last step. The checks above compare against the saved state, and
            // storing it first would make every press look like a held control.
            prevInputState = gamePadState;
        }
    }
}
