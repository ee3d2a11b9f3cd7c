/*
 * Offers a static Submit entry point that receives a played word's list of letter tiles.
 */
using System.Collections.Generic;
using LetterMunch.GameObjects;

namespace LetterMunch
{
    public class PlayedWordManager
    {
        public static void Submit(List<LetterTile> wordTiles)
        {
        }
    }
}
