/*
 * Builds a fresh list of ten tile keys, nine letter keys followed by one action key, so letters
 * make up nine of the ten entries.
 */
using System.Collections.Generic;

namespace LetterMunch.Rainmaker
{
    public class TileShuffleListFactory
    {
        public List<string> Create()
        {
            List<string> list = new List<string>();

            for (int i = 1; i <= 9; i++)
            {
                list.Add(ShuffleListKeys.Tiles.Letter);
            }

            for (int i = 1; i <= 1; i++)
            {
                list.Add(ShuffleListKeys.Tiles.Action);
            }

            return list;
        }
    }
}
