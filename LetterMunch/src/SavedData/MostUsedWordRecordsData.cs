/*
 * Saved most-used word and its count. The getter turns null or empty text into "", so a default
 * struct reads as empty text with a count of 0.
 */
namespace LetterMunch.SavedData
{
    public struct MostUsedWordRecordsData
    {
        private string _text;

        public string Text
        {
            get
            {
                if (string.IsNullOrEmpty(_text))
                    return "";

                return _text;
            }
            set { _text = value; }
        }

        public int TimesUsed;
    }
}
