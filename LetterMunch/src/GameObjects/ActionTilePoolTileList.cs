/*
 * Tile list that passes 10 to its base constructor; Add just forwards to the base Add.
 */
namespace LetterMunch.GameObjects
{
    public class ActionTilePoolTileList : TileList
    {
        public ActionTilePoolTileList()
            : base(10)
        { }

        public override void Add(Tile tile)
        {
            base.Add(tile);
        }
    }
}
