/*
 * Turns one frame's raw inputs into high-score screen actions: B or Back becomes the back action,
 * and the shoulder buttons page the menu left or right. Actions is cleared on every call, and the
 * first matching input ends the scan, so at most one action comes out per call even when several
 * buttons are pressed.
 */
using System.Collections.Generic;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public class HighScoresScreenInputMapper : InputActionMapper
    {
        public override void Map(List<BaseInputAction> baseInputs)
        {
            // Must clear our collection before mapping
            Actions.Clear();

            foreach (BaseInputAction input in baseInputs)
            {
                if (input == BaseInputAction.ButtonBPressed)
                {
                    Actions.Add(ScreenInputAction.HighScoresScreen_Back);
                    return;
                }
                if (input == BaseInputAction.BackButton_Pressed)
                {
                    Actions.Add(ScreenInputAction.HighScoresScreen_Back);
                    return;
                }
                if (input == BaseInputAction.LeftShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.HighScoresScreen_MenuLeft);
                    return;
                }
                if (input == BaseInputAction.RightShoulderPressed)
                {
                    Actions.Add(ScreenInputAction.HighScoresScreen_MenuRight);
                    return;
                }
            }
        }
    }
}
