/*
 * Base for per-screen mappers: Map turns a batch of raw inputs into screen actions, kept in
 * Actions for the screen to read.
 */
using System.Collections.Generic;
using LetterMunch.GameObjects;
using LetterMunch.Inputs.GameActions;

namespace LetterMunch.Inputs
{
    public abstract class InputActionMapper
    {
        public List<ScreenInputAction> Actions;

        public InputActionMapper()
        {
            Actions = new List<ScreenInputAction>();
        }

        public abstract void Map(List<BaseInputAction> baseInputs);
    }
}
