/*
 * Tile list that, on each Add, links the tile back to this list and gives it a fresh
 * FallingMovement.
 */
namespace LetterMunch.GameObjects
{
    public class FallingTileList : TileList
    {
        public FallingTileList()
            : base(10)
        {

        }

        public override void Add(Tile tile)
        {
            base.Add(tile);
            tile.SetTileList(this);
            tile.Movement = new FallingMovement();
        }
    }

}
