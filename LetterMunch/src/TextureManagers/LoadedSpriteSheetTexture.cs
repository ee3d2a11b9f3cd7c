/*
 * Pairs a sprite-sheet texture with the rectangle that picks one image out of it, so that only
 * that region is drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.TextureManagers
{
    public class LoadedSpriteSheetTexture
    {
        public Texture2D Texture;
        public Rectangle SourceRectangle;

        public LoadedSpriteSheetTexture(Texture2D texture, Rectangle sourceRectangle)
        {
            Texture = texture;
            SourceRectangle = sourceRectangle;
        }
    }
}
