/*
 * Tile list (base argument 20) whose Add stores a tile and then resets it to not alive, not
 * collided and at the origin.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
	public class NewTileQueueTileList : TileList
	{
		public NewTileQueueTileList()
			: base(20)
		{ }

		public override void Add(Tile tile)
		{
			base.Add(tile);
			tile.Alive = false;
			tile.HasCollided = false;
			tile.Position = Vector2.Zero;
		}
	}
}
