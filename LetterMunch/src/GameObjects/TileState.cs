/*
 * Holds the texture for one tile state, readable and settable through Texture.
 */
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class TileState
    {
        private Texture2D _texture;

        public Texture2D Texture
        {
            get { return _texture; }
            set { _texture = value; }
        }
    }
}
