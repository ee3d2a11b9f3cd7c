/*
 * Turns the frame's raw inputs into pause-screen actions: Start unpauses, A selects and B cancels,
 * and both the D-pad and the left thumbstick move the menu up and down. Y maps to purchase only
 * while Guide reports trial mode.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.GamerServices;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class PauseScreenInputManager : InputActionMapper
    {
        public override void Map(List<BaseInputAction> baseInputs)
        {
            // Actions is rebuilt from scratch, so no action from an earlier frame carries over.
            Actions.Clear();

            // Each raw input is checked on its own, so D-pad up and thumbstick up in the same
            // frame add PauseScreen_MenuUp twice.
            foreach (BaseInputAction baseInput in baseInputs)
            {
                if (baseInput == BaseInputAction.StartButton_Pressed)
                    Actions.Add(ScreenInputAction.PauseScreen_Unpause);

                if (baseInput == BaseInputAction.GamePadUpPressed)
                    Actions.Add(ScreenInputAction.PauseScreen_MenuUp);

                if (baseInput == BaseInputAction.GamePadDownPressed)
                    Actions.Add(ScreenInputAction.PauseScreen_MenuDown);

                if (baseInput == BaseInputAction.ButtonAPressed)
                    Actions.Add(ScreenInputAction.PauseScreen_Select);

                if (baseInput == BaseInputAction.ButtonBPressed)
                    Actions.Add(ScreenInputAction.PauseScreen_Cancel);

                if (baseInput == BaseInputAction.ThumbstickLeft_Up)
                    Actions.Add(ScreenInputAction.PauseScreen_MenuUp);

                if (baseInput == BaseInputAction.ThumbstickLeft_Down)
                    Actions.Add(ScreenInputAction.PauseScreen_MenuDown);

                // Trial mode is read during mapping, so the purchase action stops appearing as
                // soon as the game is no longer a trial.
                if (Guide.IsTrialMode)
                {
                    if (baseInput == BaseInputAction.ButtonYPressed)
                        Actions.Add(ScreenInputAction.TrialModeDisplay_Purchase);
                }
            }      
        }
    }
}
