using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.TextureManagers
{
    /// <summary>
    /// Future interface that should be used by all texture mangers.
    /// </summary>
    public interface ITextureManager
    {
        /// <summary>
        /// Basically the constructor that will load up all content.
        /// </summary>
        /// <param name="content"></param>
        void LoadContent(ContentManager content);
    }
}
