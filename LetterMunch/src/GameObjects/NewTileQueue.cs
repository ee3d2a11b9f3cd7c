/*
 * Releases queued tiles one at a time into the tray entry list. While the queue holds tiles,
 * Update counts frames; once Settings.QueueReleaseInterval frames have passed and the entry list
 * is empty, the front tile is placed at the start point, made alive, scaled and transferred.
 */
using LetterMunch.Screens;
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public class NewTileQueue : GameObject
    {
		private PlayScreenState _screenState;
		private readonly Vector2 _startPosition = new Vector2(116, 600);
		private int _releaseCounter = 0;

		public NewTileQueue(PlayScreenState screenState)
		{
			_screenState = screenState;
		}

		public override void Update(GameTime gameTime)
		{	
			var queue = TileListManager.NewTileQueueList.Tiles;
			if (queue.Count == 0)
			{
				_releaseCounter = 0;
				return;
			}

			_releaseCounter++;
			// The counter keeps rising while the entry list is occupied, so a tile is released on
			// the first frame that list empties.
			if (_releaseCounter >= Settings.QueueReleaseInterval
				&& TileListManager.AddToTileTrayList.Tiles.Count == 0)
			{
				queue[0].Position = _startPosition;
				queue[0].Alive = true;
				queue[0].TextureScale = Settings.TileTrayTileScale;

				TileListManager.Transfer(queue[0], TileListManager.NewTileQueueList, TileListManager.AddToTileTrayList);
                _releaseCounter = 0;
			}
		}
    }
}
