/*
 * Builds the weighted list of letter score-type keys. It has 100 entries in all, so each count is
 * also the percentage chance of a uniform pick: 80% Normal, 9% DoubleLetter, 2% TripleWord.
 */
using System.Collections.Generic;

namespace LetterMunch.Rainmaker
{
    public class LetterTileScoreShuffleListFactory
    {
        public List<string> Create()
        {
            List<string> list = new List<string>();

            // Normal Letters
            for (int i = 1; i <= 80; i++)
            {
                list.Add(ShuffleListKeys.LetterTileScoreType.Normal);
            }

            // Double letters
            for (int i = 1; i <= 9; i++)
            {
                list.Add(ShuffleListKeys.LetterTileScoreType.DoubleLetter);
            }

            // Triple letters
            for (int i = 1; i <= 5; i++)
            {
                list.Add(ShuffleListKeys.LetterTileScoreType.TripleLetter);
            }

            // Double word
            for (int i = 1; i <= 4; i++)
            {
                list.Add(ShuffleListKeys.LetterTileScoreType.DoubleWord);
            }
            
            // Triple word
            for (int i = 1; i <= 2; i++)
            {
                list.Add(ShuffleListKeys.LetterTileScoreType.TripleWord);
            }

            // Changing one count changes the total, so every other key's share shifts with it.
            return list;
        }
    }
}
