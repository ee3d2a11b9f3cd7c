/*
 * A TileList subtype whose constructor passes 10 to the base constructor.
 */
namespace LetterMunch.GameObjects
{
    public class OffTileTrayTileList : TileList
    {
        public OffTileTrayTileList() : base(10)
        {
        }
    }
}
