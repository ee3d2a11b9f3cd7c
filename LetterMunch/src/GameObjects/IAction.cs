/*
 * A single parameterless operation that implementers carry out through Perform.
 */
namespace LetterMunch.GameObjects
{
    public interface IAction
    {
        void Perform();
    }
}
