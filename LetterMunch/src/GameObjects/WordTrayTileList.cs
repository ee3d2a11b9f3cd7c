/*
 * Tile list built with base argument 15. Removing a tile also marks it as not alive, after the
 * base removal.
 */
using System.Collections.Generic;

namespace LetterMunch.GameObjects
{
    public class WordTrayTileList : TileList
    {
        public WordTrayTileList() : base(15)
        {
        }

        public override void Remove(Tile tile)
        {
            base.Remove(tile);
            tile.Alive = false;
        }
    }
}
