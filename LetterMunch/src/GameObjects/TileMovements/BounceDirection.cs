/*
 * Three bounce directions, left, right and up, with no down.
 */
namespace LetterMunch.GameObjects.TileMovements
{
    public enum BounceDirection
    {
        Left, Right, Up
    }
}
