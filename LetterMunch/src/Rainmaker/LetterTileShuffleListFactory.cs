/*
 * Builds a fresh pool of 105 tile keys: all 26 letters in fixed counts plus 5 wildcards. Create
 * fills one list with a counted loop per key, common letters first, and hands it back. Nothing
 * here mixes the order, so the entries come out grouped by letter. Each call allocates a new list,
 * so callers can remove or reorder entries without affecting later calls.
 */
using System.Collections.Generic; 

namespace LetterMunch.Rainmaker
{
    public class LetterTileShuffleListFactory
    {
        /// <summary>
        /// Counts step down from E at 12 to seven single letters; a uniform draw from the result
        /// gives E with chance 12/105, about 11.4%.
        /// </summary>
        public List<string> Create()
        {            
            // No capacity is given, so the list grows as entries are added and ends with 105.
            List<string> tileList = new List<string>();

            // Each loop runs from 1 to its bound inclusive, so the bound is that key's count.
            for (int i = 1; i <= 12; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.E);
            }

            for (int i = 1; i <= 9; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.T);
            }

            for (int i = 1; i <= 8; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.A);
            }

            for (int i = 1; i <= 7; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.O);
            }

            for (int i = 1; i <= 7; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.I);
            }

            for (int i = 1; i <= 7; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.N);
            }

            for (int i = 1; i <= 6; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.S);
            }

            for (int i = 1; i <= 6; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.R);
            }

            for (int i = 1; i <= 6; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.H);
            }

            // Entries so far: 12+9+8+7+7+7+6+6+6 = 68 before D's 4.
            for (int i = 1; i <= 4; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.D);
            }

            for (int i = 1; i <= 3; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.L);
            }

            for (int i = 1; i <= 3; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.U);
            }

            for (int i = 1; i <= 3; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.C);
            }

            for (int i = 1; i <= 2; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.M);
            }

            for (int i = 1; i <= 2; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.F);
            }

            for (int i = 1; i <= 2; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.Y);
            }

            for (int i = 1; i <= 2; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.W);
            }

            for (int i = 1; i <= 2; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.G);
            }

            for (int i = 1; i <= 2; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.P);
            }

            // B, V, K, X, Q, J and Z each get a single entry, the rarest keys in the pool.
            for (int i = 1; i <= 1; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.B);
            }

            for (int i = 1; i <= 1; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.V);
            }

            for (int i = 1; i <= 1; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.K);
            }

            for (int i = 1; i <= 1; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.X);
            }

            for (int i = 1; i <= 1; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.Q);
            }

            for (int i = 1; i <= 1; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.J);
            }

            for (int i = 1; i <= 1; i++)
            {
                tileList.Add(ShuffleListKeys.Letters.Z);
            }            

			// Five wildcard entries follow the 100 letter entries, about 4.8% of the pool.
			for (int i = 1; i <= 5; i++)
			{
				tileList.Add(ShuffleListKeys.Letters.Wildcard);
			}

            // Entries come back in insertion order, with the 12 E's first and the wildcards last.
            return tileList;
        }
    }
}
