/*
 * A tile list built by passing 10 to the base TileList constructor.
 */
namespace LetterMunch.GameObjects
{
    public class CaptureTileList : TileList
    {
        public CaptureTileList() : base(10)
        {
        }
    }
}
