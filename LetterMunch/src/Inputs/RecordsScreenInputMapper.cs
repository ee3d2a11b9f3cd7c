/*
 * Maps raw input actions to records screen actions: B or Back goes back and either shoulder
 * switches menus.
 */
using System.Collections.Generic;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class RecordsScreenInputMapper : InputActionMapper
    {
        /// <summary>
        /// Actions is cleared, then gets at most one action from the first matching input;
        /// [LeftShoulderPressed, ButtonBPressed] yields only MenuLeft, and no match leaves it
        /// empty.
        /// </summary>
        public override void Map(List<BaseInputAction> baseInputs)
        {
            Actions.Clear();

            foreach (BaseInputAction input in baseInputs)
            {
                if (input == BaseInputAction.ButtonBPressed)
                {
                    Actions.Add(ScreenInputAction.RecordsScreen_Back);
                    return;
                }

                if (input == BaseInputAction.BackButton_Pressed)
                {
                    Actions.Add(ScreenInputAction.RecordsScreen_Back);
                    return;
                }

                if (input == BaseInputAction.LeftShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.RecordsScreen_MenuLeft);
                    return;
                }

                if (input == BaseInputAction.RightShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.RecordsScreen_MenuRight);
                    return;
                }
            }
        }
    }
}
