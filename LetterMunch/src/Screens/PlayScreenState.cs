/*
 * Bundles references a play screen's collaborators need, so objects such as the tray selector can
 * be handed one state object: the texture manager, the sphincter, the input action list and the
 * new-tile queue. The constructor copies these references from the PlayScreen once. InputActions
 * is the same list object as the mapper's Actions, so changes to its contents show here, though a
 * list the mapper assigns later would not. PointsManager and FallingTiles are left null by the
 * constructor until something assigns them.
 */
using LetterMunch.GameObjects;
using LetterMunch.Inputs;
using LetterMunch.Inputs.GameActions;
using LetterMunch.TextureManagers;
using System.Collections.Generic;

namespace LetterMunch.Screens
{
    public class PlayScreenState
    {
        PlayScreenTextureManager _textureManager;
        public PlayScreenTextureManager TextureManager
        {
            get { return _textureManager; }
            private set { _textureManager = value;  }
        }

        Sphincter _sphincter;
        public Sphincter Sphincter
        {
            get { return _sphincter; }
            private set { _sphincter = value; }
        }

        ScreenInput _screenInput;
        public ScreenInput ScreenInput
        {
            get { return _screenInput; }
            private set { _screenInput = value;  }
        }

        List<ScreenInputAction> _inputActions;
        public List<ScreenInputAction> InputActions
        {
            get { return _inputActions; }
            set { _inputActions = value; }
        }

        ScoredWordPointsManager _pointsManager;
        public ScoredWordPointsManager PointsManager
        {
            get { return _pointsManager; }
            set { _pointsManager = value; }
        }

        List<Tile> _fallingTiles;
        public List<Tile> FallingTiles
        {
            get { return _fallingTiles; }
            set { _fallingTiles = value; }
        }

        NewTileQueue _newTileQueue;
        public NewTileQueue NewTileQueue
        {
            get { return _newTileQueue; }
            set { _newTileQueue = value; }
        }

        public PlayScreenState(PlayScreen playScreen)
        {
            this.TextureManager = playScreen.TextureManager;
            this.Sphincter = playScreen.Sphincter;
            this.InputActions = playScreen.InputActionMapper.Actions;
            this.NewTileQueue = playScreen.NewTileQueue;
        }
    }
}
