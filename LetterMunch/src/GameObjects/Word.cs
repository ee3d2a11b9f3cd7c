/*
 * Plain data holder for a word: its text, score parts, bonus count, how many times it was used and
 * a decimal value. It has no logic.
 */
namespace LetterMunch.GameObjects
{
    public class Word
    {
        public string Text { get; set; }

        public int Score { get; set; }

        public int TimesUsed { get; set; }

        public int BasePoints { get; set; }

        public int BonusPoints { get; set; }

        public int BonusCount { get; set; }

        public decimal Value { get; set; }
    }
}
