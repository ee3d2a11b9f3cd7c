/*
 * Tile list for the letter tile pool, built by passing 55 to the base constructor; its Add only
 * forwards to the base.
 */
using LetterMunch.GameObjects;

namespace LetterMunch
{
    public class LetterTilePoolTileList : TileList
    {
        public LetterTilePoolTileList()
            : base(55)
        {
        }

        public override void Add(Tile tile)
        {
            base.Add(tile);
        }
    }
}
