/*
 * Maps raw inputs to select-screen actions: Start and A both yield SelectScreen_Select, and
 * Actions is cleared on each Map call.
 */
using System.Collections.Generic;
using LetterMunch.Inputs.GameActions;


namespace LetterMunch.Inputs
{
    public class SelectScreenInputMapper : InputActionMapper
    {
        public override void Map(List<BaseInputAction> baseInputs)
        {
            Actions.Clear();
            foreach (var action in baseInputs)
            {
                if (action == BaseInputAction.StartButton_Pressed)
                {
                    Actions.Add(ScreenInputAction.SelectScreen_Select);
                    // Start ends the scan, so later inputs are ignored; [A, Start] still yields
                    // two Select entries.
                    break;
                }

                if (action == BaseInputAction.ButtonAPressed)
                    Actions.Add(ScreenInputAction.SelectScreen_Select);
            }
        }
    }
}
