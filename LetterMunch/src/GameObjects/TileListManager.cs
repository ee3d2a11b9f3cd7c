/*
 * Keeps one shared instance of each tile list as static fields, so tiles and movements reach any
 * list through the class name. Init must run before any other member is used, since until then
 * every field is null, and calling it again replaces all the lists. Transfer moves a tile by
 * removing it from one list and adding it to another, and CurrentGameObjects gathers the tiles of
 * every list except the two pools into one list.
 */
using System.Collections.Generic;
using LetterMunch.Screens;

namespace LetterMunch.GameObjects
{
    public class TileListManager
    {
        public static LetterTilePoolTileList LetterPoolList;
        public static ActionTilePoolTileList ActionPoolList;
        public static FallingTileList FallingList;
        public static CaptureTileList CaptureList;
        public static DestroyTileList DestroyList;
        public static NewTileQueueTileList NewTileQueueList;
        public static AddToTileTrayTileList AddToTileTrayList;
        public static TileTrayTileList TileTrayList;
        public static WordTrayTileList WordTrayList;
        public static OffTileTrayTileList OffTileTrayList;

        /// <summary>
        /// A reused buffer, created with room for 50 sprites, that CurrentGameObjects refills on
        /// each read.
        /// </summary>
        static List<Sprite> _currentGameObjects;

        public static void Init(PlayScreenState screenState)
        {
            LetterPoolList = new LetterTilePoolTileList();
            ActionPoolList = new ActionTilePoolTileList();
            FallingList = new FallingTileList();
            CaptureList = new CaptureTileList();
            DestroyList = new DestroyTileList();
            NewTileQueueList = new NewTileQueueTileList();
            AddToTileTrayList = new AddToTileTrayTileList(screenState);
            TileTrayList = new TileTrayTileList();
            WordTrayList = new WordTrayTileList();
            OffTileTrayList = new OffTileTrayTileList();

            _currentGameObjects = new List<Sprite>(50);       
        }

        /// <summary>
        /// Callers pass the list the tile is in now, then the target; for example FallingMovement
        /// passes FallingList and one of the pool lists.
        /// </summary>
        public static void Transfer(Tile tile, TileList removeFrom, TileList addTo)
        {
            removeFrom.Remove(tile);
            addTo.Add(tile);
        }

        public static List<Sprite> CurrentGameObjects
        {
            get
            {
                // Every read clears and refills this same list instance, so a list obtained
                // earlier changes on the next read; the order is falling, capture, destroy, queue,
                // add-to-tray, tray, word tray, off-tray.
                _currentGameObjects.Clear();

                for (int i = 0; i < FallingList.Tiles.Count; i++)
                    _currentGameObjects.Add(FallingList.Tiles[i]);

                for (int i = 0; i < CaptureList.Tiles.Count; i++)
                    _currentGameObjects.Add(CaptureList.Tiles[i]);

                for (int i = 0; i < DestroyList.Tiles.Count; i++)
                    _currentGameObjects.Add(DestroyList.Tiles[i]);

                for (int i = 0; i < NewTileQueueList.Tiles.Count; i++)
                    _currentGameObjects.Add(NewTileQueueList.Tiles[i]);

                for (int i = 0; i < AddToTileTrayList.Tiles.Count; i++)
                    _currentGameObjects.Add(AddToTileTrayList.Tiles[i]);

                for (int i = 0; i < TileTrayList.Tiles.Count; i++)
                    _currentGameObjects.Add(TileTrayList.Tiles[i]);

                for (int i = 0; i < WordTrayList.Tiles.Count; i++)
                    _currentGameObjects.Add(WordTrayList.Tiles[i]);

                for (int i = 0; i < OffTileTrayList.Tiles.Count; i++)
                    _currentGameObjects.Add(OffTileTrayList.Tiles[i]);

                return _currentGameObjects;
            }
        }
    }
}
