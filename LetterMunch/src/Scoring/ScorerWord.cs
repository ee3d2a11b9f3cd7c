/*
 * Holds one scored word with its tiles and bonuses. Bonuses starts empty, so TotalScore works
 * before any bonus is added; it adds each bonus's Points to the base Points, so 200 plus bonuses
 * of 300 and 100 gives 600.
 */
using System.Collections.Generic;
using LetterMunch.GameObjects;

namespace LetterMunch.Scoring
{
    public class ScorerWord
    {
        public string Text;
        public int Points;
        public int TimeToAdd;
        public int TimesUsed;
        public List<LetterTile> Tiles;
        public List<BonusContent> Bonuses;
        public decimal Value;

        public ScorerWord()
        {
            Bonuses = new List<BonusContent>();
        }

        public int TotalScore
        {
            get
            {
                int totalBonusPoints = 0;

                foreach (var bonus in Bonuses)
                {
                    totalBonusPoints += bonus.Points;
                }

                return Points + totalBonusPoints;
            }
        }
    }
}
