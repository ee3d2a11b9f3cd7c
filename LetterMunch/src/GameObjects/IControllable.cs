/*
 * Marks objects whose GameInput can be assigned and read, so input can drive them.
 */
using LetterMunch.Inputs;

namespace LetterMunch.GameObjects
{
    public interface IControllable
    {
        GameInput Input { set; get; }
    }
}
