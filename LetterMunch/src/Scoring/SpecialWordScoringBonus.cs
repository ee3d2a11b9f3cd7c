/*
 * Adds word-multiplier bonus entries to a scored word, based on the scoring types of its tiles.
 */
using LetterMunch.GameObjects;
using LetterMunch.TextureManagers;

namespace LetterMunch.Scoring
{
    public class SpecialWordScoringBonus
    {
        private LoadedSpriteSheetTexture _doubleWordBonusTexture;
        private LoadedSpriteSheetTexture _tripleWordBonusTexture;

        public SpecialWordScoringBonus(LoadedSpriteSheetTexture doubleTexture, LoadedSpriteSheetTexture tripleTexture)
        {
            _doubleWordBonusTexture = doubleTexture;
            _tripleWordBonusTexture = tripleTexture;
        }
        /// <summary>
        /// First sums the points of every tile and counts the double-word and triple-word tiles. It
        /// then adds one bonus per such tile: the sum for a double, and twice the sum for a triple.
        /// For tiles worth 3, 1 and 4 with one double and one triple, the sum is 8 and the bonuses
        /// are 8 and 16. Multiple tiles add bonuses rather than compounding, and a word without
        /// such tiles gets none.
        /// </summary>
        public void ApplyBonuses(ScorerWord scoredWord)
        {
            int score = 0;
            int doubleWordTiles = 0;
            int tripleWordTiles = 0;
            foreach (LetterTile t in scoredWord.Tiles)
            {
                if (t.ScoreType == LetterTile.ScoringType.DoubleWord)
                {
                    doubleWordTiles= doubleWordTiles + 1;
                }
                if (t.ScoreType == LetterTile.ScoringType.TripleWord)
                {
                    tripleWordTiles= tripleWordTiles + 1;
                }
                score += t.Points;
            }

            for (int i = 0; i < doubleWordTiles; i++)
            {       
                scoredWord.Bonuses.Add(new BonusContent() { Points = score, Texture = _doubleWordBonusTexture });
            } 
            for(int i = 0;  i < tripleWordTiles;  i++)
            {
                scoredWord.Bonuses.Add(new BonusContent() { Points = score * 2, Texture = _tripleWordBonusTexture });
            }
        }
    }
}
