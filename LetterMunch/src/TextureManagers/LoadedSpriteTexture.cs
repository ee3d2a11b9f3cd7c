/*
 * Holds a single loaded Texture2D in a public field that can be reassigned.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.TextureManagers
{
    public class LoadedSpriteTexture
    {
        public Texture2D Texture;

        public LoadedSpriteTexture(Texture2D texture)
        {
            Texture = texture;
        }
    }
}
