/*
 * Tile carrying an IAction: the constructor wraps the given target and game object list in a
 * TargetTileAction, while Target and Action are plain settable properties.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class TargetTile : Tile, IActionTile
    {
		public TargetTile(Texture2D loadedTexture, Target target, List<GameObject> gameObjects)
			: base(loadedTexture)
        {
			Action = new TargetTileAction(target, gameObjects);
        }

        private Target _target;
		public Target Target
		{
            get { return _target; }
            set { _target = value; }
        }

        private IAction _action;
		public IAction Action
		{
            get { return _action; }
            set { _action = value; }
        }
    }
}
