/*
 * Translates raw inputs for the game-over screen: A becomes NewGame, B becomes Quit, and anything
 * else is dropped.
 */
using System.Collections.Generic;

namespace LetterMunch.Inputs
{
    public class GameOverScreenInputMapper : InputActionMapper
    {
        public override void Map(List<GameActions.BaseInputAction> baseInputs)
        {
            // Clearing first leaves only this call's actions; each matching input adds one action,
            // so duplicate inputs give duplicate actions.
            Actions.Clear();

            foreach (GameActions.BaseInputAction action in baseInputs)
            {
                if (action == GameActions.BaseInputAction.ButtonAPressed)
                    Actions.Add(GameActions.ScreenInputAction.GameOverScreen_NewGame);
                if (action == GameActions.BaseInputAction.ButtonBPressed)
                    Actions.Add(GameActions.ScreenInputAction.GameOverScreen_Quit);

            }
        }
    }
}
