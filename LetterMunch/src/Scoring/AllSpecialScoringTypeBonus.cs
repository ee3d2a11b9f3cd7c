/*
 * Bonus satisfied when a word of at least two tiles has no Normal scoring tile. Whenever the word
 * is long enough it sets the content points to 500 per tile, 1500 for three tiles, even if the
 * check then fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LetterMunch.GameObjects;

namespace LetterMunch.Scoring
{
    public class AllSpecialScoringTypeBonus : Bonus
    {
        public AllSpecialScoringTypeBonus(BonusContent content)
        {
            Content = content;
            Points = 500;
        }

        public override bool IsSatisfiedBy(List<LetterTile> word)
        {
            if (word.Count() < 2)
                return false;

            Content.Points = Points * word.Count();

            Content.Text = "All Special Scoring Type";

            var count = word.Where(t => t.ScoreType != LetterTile.ScoringType.Normal).Count();

            return count == word.Count();
        }
    }
}
