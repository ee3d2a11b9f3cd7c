/*
 * Holds a bonus's text, its points and a sprite-sheet texture.
 */
using LetterMunch.TextureManagers;

namespace LetterMunch.Scoring
{
    public class BonusContent
    {
        public string Text;
        public int Points;
        public LoadedSpriteSheetTexture Texture;
    }
}
