/*
 * A tile that carries a letter's text, point value and scoring type, plus one texture per special
 * scoring type; both constructors set IsLetter after Tile's constructors have cleared it.
 */
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class LetterTile : Tile
    {
        public string Text;
        public int Points;
        public ScoringType ScoreType;
        public Texture2D DoubleLetterTexture;
        public Texture2D TripleLetterTexture;
        public Texture2D DoubleWordTexture;
        public Texture2D TripleWordTexture;
        public decimal Value;

        #region Constructors

        public LetterTile()
        {
            IsLetter = true;
        }

        public LetterTile(Texture2D loadedTexture) : base(loadedTexture)
        {
            IsLetter = true;
        }

        #endregion

        /// <summary>
        /// Values run from 1 to 5 rather than from 0, so a ScoreType field left at its default
        /// holds 0, which matches no member.
        /// </summary>
        public enum ScoringType
        {
            Normal = 1,
            Double = 2,
            Triple = 3,
            DoubleWord = 4,
            TripleWord = 5
        }
    }
}
