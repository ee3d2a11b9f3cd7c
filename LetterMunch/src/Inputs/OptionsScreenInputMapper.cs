/*
 * Translates raw controller inputs into options-screen actions and produces at most one action per
 * call. B and Back both mean back, and A means select. Each left-stick direction shares an action
 * with the matching pad direction.
 */
using System.Collections.Generic;
using LetterMunch.GameObjects;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class OptionsScreenInputMapper : InputActionMapper
    {
        public override void Map(List<BaseInputAction> baseInputs)
        {
            // Actions from the last call are dropped first, so an empty batch leaves no action.
            Actions.Clear();

            // Inputs are checked in list order, and the method returns on the first one that maps,
            // so list order sets priority. For [ThumbstickLeft_Up, ButtonAPressed] only MenuUp is
            // added. Inputs with no mapping are skipped.
            foreach (var input in baseInputs)
            {
                if (input == BaseInputAction.ButtonBPressed)
                {
                    Actions.Add(ScreenInputAction.OptionsScreen_Back);
                    return;
                }
                if (input == BaseInputAction.BackButton_Pressed)
                {
                    Actions.Add(ScreenInputAction.OptionsScreen_Back);
                    return;
                }
                if (input == BaseInputAction.ButtonAPressed)
                {
                    Actions.Add(ScreenInputAction.OptionsScreen_Select);
                    return;
                }

                // Left and right change the current setting; up and down move through the menu.
                if (input == BaseInputAction.ThumbstickLeft_Left)
                    {
                       Actions.Add(ScreenInputAction.OptionsScreen_ChangeSettingLeft);
                        return;
                    }
                    if (input == BaseInputAction.GamePadLeftPressed)
                    {
                        Actions.Add(ScreenInputAction.OptionsScreen_ChangeSettingLeft);
                        return;
                    }
                if (input == BaseInputAction.ThumbstickLeft_Right)
                {
                        Actions.Add(ScreenInputAction.OptionsScreen_ChangeSettingRight);
                        return;
                    }
                    if (input == BaseInputAction.GamePadRightPressed)
                    {
                        Actions.Add(ScreenInputAction.OptionsScreen_ChangeSettingRight);
                        return;
                    }

                if (input == BaseInputAction.ThumbstickLeft_Up)
                {
                    Actions.Add(ScreenInputAction.OptionsScreen_MenuUp);
                    return;
                }
                    if (input == BaseInputAction.GamePadUpPressed)
                    {
                        Actions.Add(ScreenInputAction.OptionsScreen_MenuUp);
                        return;
                    }
                if (input == BaseInputAction.ThumbstickLeft_Down)
                {
                        Actions.Add(ScreenInputAction.OptionsScreen_MenuDown);
                        return;
                    }
                    if (input == BaseInputAction.GamePadDownPressed)
                    {
                        Actions.Add(ScreenInputAction.OptionsScreen_MenuDown);
                        return;
                    }
                
            }
        }
    }
}
