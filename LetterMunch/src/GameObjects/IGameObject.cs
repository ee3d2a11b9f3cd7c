/*
 * Objects advanced by a parameterless Update call that takes no frame timing.
 */
namespace LetterMunch.GameObjects
{
    public interface IGameObject
    {
        void Update(); 
    }
}
