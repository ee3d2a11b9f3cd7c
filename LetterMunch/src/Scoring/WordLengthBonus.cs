/*
 * Awards a bonus when a word has at least the given number of tiles, writing its label and points
 * into the shared Content it was constructed with.
 */
using System.Collections.Generic;
using System.Linq;
using LetterMunch.GameObjects;
using Microsoft.Xna.Framework.Graphics;


namespace LetterMunch.Scoring
{
    public class WordLengthBonus : Bonus
    {
        int _length;

        public WordLengthBonus(BonusContent content, int minLength)
        {
            _length = minLength;
            Content = content;
            Points = 500;
        }

        public override bool IsSatisfiedBy(List<LetterTile> word)
        {
            // 500pts per tile
            if (word.Count >= _length)
            {
                Content.Text = "Word length (" + word.Count() + ")";
                // Example: with Points at 500, a 6-tile word gets "Word length (6)" and 3000
                // points.
                Content.Points = Points * word.Count();
                return true;
            }    
            else
            {
                return false;
            }
        }
    }
}
