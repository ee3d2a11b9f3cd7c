/*
 * Translates raw controller inputs into play-screen actions. Every input that maps adds one
 * action, so several actions can come from one batch.
 */
using System.Collections.Generic;
using LetterMunch.GameObjects;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class PlayScreenInputMapper : InputActionMapper
    {
        public override void Map(List<BaseInputAction> baseInputs)
        {
            // Actions is cleared on each call, so nothing carries over between batches.
            Actions.Clear();

            foreach (var input in baseInputs)
            {
                // The muncher follows the left stick's _NoDelay inputs, while the tray follows the
                // plain right-stick inputs and the triggers.
                if (input == BaseInputAction.ThumbstickLeft_Left_NoDelay)
                    Actions.Add(ScreenInputAction.PlayScreen_MuncherLeft);
                if (input == BaseInputAction.ThumbstickLeft_Right_NoDelay)
                    Actions.Add(ScreenInputAction.PlayScreen_MuncherRight);

                if (input == BaseInputAction.ThumbstickRight_Left)
                    Actions.Add(ScreenInputAction.PlayScreen_TrayLeft);
                if (input == BaseInputAction.ThumbstickRight_Right)
                    Actions.Add(ScreenInputAction.PlayScreen_TrayRight);
                // The triggers duplicate the right stick, so a batch holding both
                // ThumbstickRight_Left and TriggerLeftPressed yields PlayScreen_TrayLeft twice.
                if (input == BaseInputAction.TriggerLeftPressed)
                    Actions.Add(ScreenInputAction.PlayScreen_TrayLeft);
                if (input == BaseInputAction.TriggerRightPressed)
                    Actions.Add(ScreenInputAction.PlayScreen_TrayRight);
                if (input == BaseInputAction.RightShoulderPressed)
                    Actions.Add(ScreenInputAction.PlayScreen_TraySelect);

                if (input == BaseInputAction.ButtonAPressed)
                    Actions.Add(ScreenInputAction.PlayScreen_Select);

                if (input == BaseInputAction.ButtonXPressed)
                    Actions.Add(ScreenInputAction.PlayScreen_TrayEndLeft);
                if (input == BaseInputAction.ButtonBPressed)
                    Actions.Add(ScreenInputAction.PlayScreen_TrayEndRight);

                if (input == BaseInputAction.StartButton_Pressed)
                    Actions.Add(ScreenInputAction.PlayScreen_Pause);
            }
        }
    }
}
