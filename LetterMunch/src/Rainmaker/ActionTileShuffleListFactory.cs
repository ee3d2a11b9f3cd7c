/*
 * Builds the weighted list of time-action keys that RainCloud picks from. Each key is added as
 * many times as its weight, 60 entries in all, so a uniform pick yields TimeAdd5 with chance 18/60
 * = 30% and each ±20 key 2/60.
 */
using System.Collections.Generic;

namespace LetterMunch.Rainmaker
{
    public class ActionTileShuffleListFactory
    {
        public List<string> Create()
        {
            List<string> list = new List<string>();

            // Time Add 5
            for (int i = 1; i <= 18; i++)
            {
                list.Add(ShuffleListKeys.Actions.TimeAdd5);
            }

            // Time Minus 5
            for (int i = 1; i <= 17; i++)
            {
                list.Add(ShuffleListKeys.Actions.TimeMinus5);
            }

            // Time Add 10
            for (int i = 1; i <= 11; i++)
            {
                list.Add(ShuffleListKeys.Actions.TimeAdd10);
            }

            // Time Minus 10
            for (int i = 1; i <= 10; i++)
            {
                list.Add(ShuffleListKeys.Actions.TimeMinus10);
            }

            // Time Add 20
            for (int i = 1; i <= 2; i++)
            {
                list.Add(ShuffleListKeys.Actions.TimeAdd20);
            }

            // Time Minus 20
            for (int i = 1; i <= 2; i++)
            {
                list.Add(ShuffleListKeys.Actions.TimeMinus20);
            }

            // Add keys make up 31 entries and Minus keys 29.
            return list;
        }
    }
}
