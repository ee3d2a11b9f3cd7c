/*
 * Draws text with a drop shadow: the string is drawn in light grey one pixel right and down, then
 * in the main color at the given position.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.Helpers
{
    public class ShadowText
    {
        private SpriteFont _font;
        private Color _color;
        private Color _shadowColor = Color.Gainsboro;
        private Vector2 _shadowOffset = new Vector2(1,1);

        public ShadowText(SpriteFont font, Color color)
        {
            _font = font;
            _color = color;
        }

        public void Draw(SpriteBatch spriteBatch, string text, Vector2 position)
        {
            // The shadow goes first so the main text is drawn over it where the two overlap.
            spriteBatch.DrawString(_font, text, position + _shadowOffset, _shadowColor);
            spriteBatch.DrawString(_font, text, position, _color);
        }
    }
}
