/*
 * Keeps a list of tiles and a back-reference from each tile to the list holding it, so adding or
 * removing also updates the tile's own link.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;

namespace LetterMunch.GameObjects
{
    public abstract class TileList
    {
        private List<Tile> _tiles;

        public TileList(int listSize)
        {
            _tiles = new List<Tile>(listSize);
        }

        public List<Tile> Tiles
        {
            get
            {
                return _tiles;
            }
        }

        public virtual void Add(Tile tile)
        {
            _tiles.Add(tile);
            tile.SetTileList(this);
        }

        public virtual void Remove(Tile tile)
        {
            _tiles.Remove(tile);
            tile.SetTileList(null);
        }
    }

    public class DestroyTileList : TileList
    {
        /// <summary>
        /// The 10 is only the initial capacity; the list grows past it.
        /// </summary>
        public DestroyTileList() : base(10) { }
    }
}
