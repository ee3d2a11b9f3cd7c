/*
 * Value record of one finished game: player, score, word count, seconds played and date.
 */
using System;

namespace LetterMunch.SavedData
{
    public struct HighScoreData
    {
        public string PlayerName;
        public int Score;
        public int WordCount;
        public int GameTimeInSeconds;
        public DateTime DatePlayed;
    }
}
