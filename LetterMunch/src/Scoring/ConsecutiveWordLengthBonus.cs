/*
 * Awards a bonus when the submitted word has the same length as the first entry in Scoreboard's
 * used-word list, paying 100 points per letter.
 */
using System.Collections.Generic;
using System.Linq;
using LetterMunch.GameObjects;

namespace LetterMunch.Scoring
{
    public class ConsecutiveWordLengthBonus : Bonus
    {
        public ConsecutiveWordLengthBonus(BonusContent content)
        {
            Content = content;
            Points = 100;
        }

        public override bool IsSatisfiedBy(List<LetterTile> wordTiles)
        {
            // There is no bonus unless the last submission counted as a word and at least one used
            // word exists to compare with.
            if (!Scoreboard.LastSubmittedWasWord)
                return false;

            if (Scoreboard.UsedWords.Count == 0)
                return false;

            string submittedWord = string.Empty;

            foreach (LetterTile tile in wordTiles)
            {
                submittedWord += tile.Text;
            }

            // For example, a first used word "cat" and tiles spelling "dog" both have length 3, so
            // the bonus shows 3 and is worth 300 points.
            if (Scoreboard.UsedWords.First().Text.Length == submittedWord.Length)
            {
                Content.Text = "Consecutive word length (" + submittedWord.Length + ")";
                Content.Points = Points * submittedWord.Length;
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
