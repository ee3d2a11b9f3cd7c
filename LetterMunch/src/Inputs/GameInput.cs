/*
 * Polls one gamepad and turns its state into a list of InputAction values. Call Capture once per
 * frame; it stores the raw state and the list in static fields. Triggers and sticks report an
 * action on every frame they are held. Buttons report only on the frame they go from released to
 * pressed, which is found by comparing against prevInputState. GetActions overwrites
 * prevInputState, so a second call with the same state in one frame drops those button presses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;

namespace LetterMunch.Inputs
{
    public class GameInput
    {
        /// <summary>
        /// Defaults to player one; SetControllingPlayer changes it.
        /// </summary>
        public static PlayerIndex controllingPlayer = PlayerIndex.One;
        public static GamePadState currentInputState;
        /// <summary>
        /// Starts as a default GamePadState, where every button reads Released, so a button held at
        /// the first call counts as a new press.
        /// </summary>
        public static GamePadState prevInputState;
        /// <summary>
        /// Stays null until Capture is first called.
        /// </summary>
        public static List<InputAction> CurrentActions;
        public enum InputAction
        {
            None,
            Left,
            Right,
            TrayLeft,
            TrayRight,
            TrayEndLeft,
            TrayEndRight,
            TraySelect,
            Pause,
            Unpause,
            Select,
            Enter,
            Cancel,
        }

        public static void SetControllingPlayer(PlayerIndex pIndex)
        {
            controllingPlayer = pIndex;
        }

        public static void Capture()
        {
            currentInputState = GamePad.GetState(controllingPlayer);
            CurrentActions = GetActions(currentInputState);
        }

        public static List<InputAction> GetActions(GamePadState gamePadState)
        {
            var actions = new List<InputAction>();

            // Any value above zero counts, with no threshold. A trigger and the right stick pushed
            // the same way add TrayLeft or TrayRight twice.
            if (gamePadState.Triggers.Left > 0)
            {
                actions.Add(InputAction.TrayLeft);
            }
            if (gamePadState.Triggers.Right > 0)
            {
                actions.Add(InputAction.TrayRight);
            }
            if (gamePadState.ThumbSticks.Left.X < 0)
            {
                actions.Add(InputAction.Left);
            }
            if (gamePadState.ThumbSticks.Left.X > 0)
            {
                actions.Add(InputAction.Right);
            }
            if (gamePadState.ThumbSticks.Right.X < 0)
            {
                actions.Add(InputAction.TrayLeft);
            }
            if (gamePadState.ThumbSticks.Right.X > 0)
            {
                actions.Add(InputAction.TrayRight);
            }
            // Edge check: the action fires only on the frame A changes from Released to Pressed.
            if (gamePadState.Buttons.A == ButtonState.Pressed && prevInputState.Buttons.A == ButtonState.Released)
            {
                actions.Add(InputAction.TraySelect);
            }
            if (gamePadState.Buttons.X == ButtonState.Pressed && prevInputState.Buttons.X == ButtonState.Released)
            {
                actions.Add(InputAction.TrayEndLeft);
            }
            if (gamePadState.Buttons.B == ButtonState.Pressed && prevInputState.Buttons.B == ButtonState.Released)
            {
                actions.Add(InputAction.TrayEndRight);
            }
            if (gamePadState.Buttons.RightShoulder == ButtonState.Pressed &&
                prevInputState.Buttons.RightShoulder == ButtonState.Released)
            {
                actions.Add(InputAction.Enter);
            }
            if (gamePadState.Buttons.Start == ButtonState.Pressed &&
                prevInputState.Buttons.Start == ButtonState.Released)
            {
                actions.Add(InputAction.Pause);
            }

            // Must come after every button check, because each one compares against the previous
            // frame's state.
            prevInputState = gamePadState;

            return actions;
        }
    }
}
