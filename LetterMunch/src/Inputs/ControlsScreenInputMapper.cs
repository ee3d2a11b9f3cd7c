/*
 * Turns raw pad inputs on the controls screen into screen actions. Actions is rebuilt on every Map
 * call and the inputs are scanned in order. The first input that matches B, Back or a shoulder
 * button yields a single action and ends the scan; any other input is ignored.
 */
using System.Collections.Generic;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class ControlsScreenInputMapper : InputActionMapper
    {
        public override void Map(List<BaseInputAction> baseInputs)
        {
            // Clearing first means an action from an earlier call never lingers when no input
            // matches.
            Actions.Clear();
            
            foreach (var input in baseInputs)
            {
                // Go back to main menu
                if (input == BaseInputAction.ButtonBPressed)
                {
                    Actions.Add(ScreenInputAction.ControlsScreen_Back);
                    return;
                }

                // Go back to main menu
                if (input == BaseInputAction.BackButton_Pressed)
                {
                    Actions.Add(ScreenInputAction.ControlsScreen_Back);
                    return;
                }

                // Scroll the controls images to the left
                if (input == BaseInputAction.LeftShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.ControlsScreen_MenuLeft);
                    return;
                }

                // Scroll the controls images to the right
                if (input == BaseInputAction.RightShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.ControlsScreen_MenuRight);
                    return;
                }
            }
        }
    }

}
