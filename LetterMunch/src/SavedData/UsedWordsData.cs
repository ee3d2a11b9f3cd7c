/*
 * Plain record of a player's name, a word's text and how often it was used.
 */
namespace LetterMunch.SavedData
{
    public class UsedWordsData
    {
        public string PlayerName;
        public string Text;
        public int TimesUsed;
    }
}
