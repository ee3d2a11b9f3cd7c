using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch
{
    /// <summary>
    /// Contract for anything drawn with a SpriteBatch, with a layer index, tint colour and opacity.
    /// </summary>
    public interface IDrawable
    {
        void Draw(SpriteBatch batch);

        int DrawLayerIndex { get; set; }

        Color Color { get; set; }

        float Opacity { get; set; }
    }
}
