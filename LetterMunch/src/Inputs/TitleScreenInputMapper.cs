/*
 * Turns raw input actions into title-screen actions, rebuilding Actions on each Map call.
 */
using System.Collections.Generic;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class TitleScreenInputMapper : InputActionMapper
    {
        public override void Map(List<BaseInputAction> baseInputs)
        {
            // Clearing first makes Actions reflect only this call's inputs.
            Actions.Clear();
            foreach (BaseInputAction action in baseInputs)
            {
                // Start adds StartGame and returns at once. Actions already added stay, but inputs
                // later in the list are ignored.
                if (action == BaseInputAction.StartButton_Pressed)
                {
                        Actions.Add(ScreenInputAction.TitleScreen_StartGame);
                        return;
                }
                
                // The D-pad and the left thumbstick both map to MenuUp and MenuDown, so pressing
                // both adds the same action twice.
                if (action == BaseInputAction.GamePadUpPressed)
                    Actions.Add(ScreenInputAction.TitleScreen_MenuUp);

                    if (action == BaseInputAction.GamePadDownPressed)
                        Actions.Add(ScreenInputAction.TitleScreen_MenuDown);

                if (action == BaseInputAction.ButtonAPressed)
                    Actions.Add(ScreenInputAction.TitleScreen_Select);

                if (action == BaseInputAction.ButtonBPressed)
                    Actions.Add(ScreenInputAction.TitleScreen_Cancel);

                if (action == BaseInputAction.ThumbstickLeft_Up)
                    Actions.Add(ScreenInputAction.TitleScreen_MenuUp);

                if (action == BaseInputAction.ThumbstickLeft_Down)
                    Actions.Add(ScreenInputAction.TitleScreen_MenuDown);
            }
        }
    }
}
