/*
 * Pushes touching tray tiles apart on each Update. It lists the tray entry tile first, then the
 * tray tiles from last to first, and for each neighbouring pair shifts the later tile's X by
 * Settings.TileTraySpeed when its collision rectangle hits the earlier tile.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public class TileCollisionManager
    {
		List<Tile> _collisionTiles = new List<Tile>();
		CollisionDetector _detector = new CollisionDetector();

        private void LoadCollisionTiles()
        {
            _collisionTiles.Clear();

			if (TileListManager.AddToTileTrayList.Tiles.Count > 0)
			    _collisionTiles.Add(TileListManager.AddToTileTrayList.Tiles[0]);

            // Reverse order makes the last tray tile the neighbour of the entry tile; entry E with
            // tray A,B,C gives E,C,B,A.
            for (var i = TileListManager.TileTrayList.Tiles.Count - 1; i >= 0; i--)
				_collisionTiles.Add(TileListManager.TileTrayList.Tiles[i]);
        }

        public void Update()
        {
            LoadCollisionTiles();

            if (_collisionTiles.Count < 2)
                return;

			for (var i = 0; i < _collisionTiles.Count - 1; i++)
            {
				if (_detector.Collided(_collisionTiles[i + 1].CollisionZone.Rectangle, _collisionTiles[i]))
                {
					_collisionTiles[i + 1].Position.X += Settings.TileTraySpeed;
                }
            }
        }
    }

}
