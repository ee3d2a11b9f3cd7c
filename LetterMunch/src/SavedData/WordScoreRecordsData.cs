/*
 * Value record of a scored word's text, its score and its bonus count.
 */
namespace LetterMunch.SavedData
{
    public struct WordScoreRecordsData
    {
        public string Text;
        public int Score;
        public int NumberOfBonuses;
    }
}
