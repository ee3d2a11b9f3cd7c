/*
 * Saved record of the word that earned the most bonuses: its point breakdown, bonus count and a
 * date kept as a string.
 */
namespace LetterMunch.SavedData
{
    public struct WordBonusesRecordsData
    {
        private string _word;
        public int TotalPoints;
        public int BaseWordPoints;
        public int BonusPoints;
        public int BonusCount;

        /// <summary>
        /// Stored as text, with no parsing.
        /// </summary>
        private string _date;

        public string Word
        {
            get
            {
                // Null or empty maps to "", so a default struct never returns a null Word or Date.
                if (string.IsNullOrEmpty(_word))
                    return "";

                return _word;
            }
            set { _word = value; }
        }

        public string Date
        {
            get
            {
                if (string.IsNullOrEmpty(_date))
                    return "";

                return _date;
            }
            set { _date = value; }
        }
    }
}
