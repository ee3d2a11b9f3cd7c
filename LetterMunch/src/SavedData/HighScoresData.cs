/*
 * Holds a HighScoreData list, created empty; ten is a starting capacity, not a limit.
 */
using System.Collections.Generic;

namespace LetterMunch.SavedData
{
    public class HighScoresData
    {

        public HighScoresData()
        {
            HighScores = new List<HighScoreData>(10);
            
        }
        public List<HighScoreData> HighScores;
    }
}
