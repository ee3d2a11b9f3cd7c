/*
 * Pairs a texture with the sheet region to copy and the screen rectangle to fill.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace LetterMunch
{
    public class SpriteSheetTexture
    {
        public Rectangle SourceRectangle { get; set; }
        public Rectangle DestinationRectangle { get; set; }
        public Texture2D SourceTexture { get; set; }
    }
}
