/*
 * Saved player statistics kept as raw counts and seconds, with read-only properties that format
 * times through StringHelper. UsedWords is not set here. Total play time is shown with hours,
 * while average and longest game lengths use the short minutes-and-seconds form.
 */
using System.Collections.Generic;
using LetterMunch.Helpers;

namespace LetterMunch.SavedData
{
    public class RecordsData
    {
        public string PlayerName;

        public int GamesPlayed;

        public int TotalPoints;

        public int TimePlayedInSeconds;

        public int TotalWords;

        public int AverageScore;

        /// <summary>
        /// Shown through FormatTimeShort, so lengths of an hour or more lose their hours on
        /// display.
        /// </summary>
        public int AverageGameLengthInSeconds;

        public int HighestScore;

        public int LongestGameInSeconds;

        public int MostWords;

        public int LongestConsecutiveBonusStreak;

        public WordBonusesRecordsData WordWithMostBonuses;

        public MostUsedWordRecordsData MostUsedWord;

        public List<string> UsedWords;
        public int WordListCompletionPct;

        //Derived
        public string WordListCompletionDisplay
        {
            // Returns a fixed string and does not read WordListCompletionPct.
            get { return "not ready"; }
        }

        public string TimePlayedDisplay
        {
            // Uses the form with hours, so a long total such as 90000 seconds shows as "25:00:00".
            get { return StringHelper.FormatTime(TimePlayedInSeconds); }
        }

        public string AverageGameLengthDisplay
        {
            get { return StringHelper.FormatTimeShort(AverageGameLengthInSeconds); }
        }

        public string LongestGameDisplay
        {
            get { return StringHelper.FormatTimeShort(LongestGameInSeconds); }
        }
    }
}
