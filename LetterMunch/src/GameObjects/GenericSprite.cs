/*
 * A concrete sprite that only shows its texture: scale starts at 1 and Update does nothing, so any
 * change comes from code setting its fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class GenericSprite : Sprite
    {
        public GenericSprite(Texture2D loadedTexture)
            : base(loadedTexture)
        {
            this.TextureScale = 1;
        }

        public override void Update(GameTime gameTime)
        {
        }

    }
}
