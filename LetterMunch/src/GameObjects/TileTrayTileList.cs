/*
 * Tile list for the tray: when the tray already holds Settings.TileTrayMax tiles, adding a tile
 * first moves Tiles[0] to the letter pool.
 */
namespace LetterMunch.GameObjects
{
    public class TileTrayTileList : TileList
    {
        public TileTrayTileList() : base(12)
        {
        }

        public override void Add(Tile tile)
        {
            if (Tiles.Count == Settings.TileTrayMax)
            {
                TileListManager.Transfer(Tiles[0], TileListManager.TileTrayList, TileListManager.LetterPoolList);
            }
            base.Add(tile);
        }
    }
}
