/*
 * Maps raw input actions to instructions screen actions: B or Back goes back, the shoulders switch
 * menus and the left stick pages left or right.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class InstructionsScreenInputMapper : InputActionMapper
    {
        /// <summary>
        /// Actions is rebuilt on each call and holds at most one action, because the first input in
        /// list order that matches a rule wins and the method returns at once; inputs
        /// [ThumbstickLeft_Right, ButtonBPressed] yield only PageRight. Unmatched inputs are
        /// skipped, and an empty or wholly unmatched list leaves Actions empty.
        /// </summary>
        public override void Map(List<BaseInputAction> baseInputs)
        {
            Actions.Clear();

            foreach (BaseInputAction input in baseInputs)
            {
                // B and Back both map to the same back action.
                if (input == BaseInputAction.ButtonBPressed)
                {
                    Actions.Add(ScreenInputAction.InstructionsScreen_Back);
                    return;
                }

                if (input == BaseInputAction.BackButton_Pressed)
                {
                    Actions.Add(ScreenInputAction.InstructionsScreen_Back);
                    return;
                }

                if (input == BaseInputAction.LeftShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.InstructionsScreen_MenuLeft);
                    return;
                }

                if (input == BaseInputAction.RightShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.InstructionsScreen_MenuRight);
                    return;
                }

                if (input == BaseInputAction.ThumbstickLeft_Left)
                {
                    Actions.Add(ScreenInputAction.InstructionsScreen_PageLeft);
                    return;
                }

                if (input == BaseInputAction.ThumbstickLeft_Right)
                {
                    Actions.Add(ScreenInputAction.InstructionsScreen_PageRight);
                    return;
                }
            }
        }
    }
}
