/*
 * Loads five sound effects for scored-word feedback once, in the constructor, and exposes them as
 * public fields. Every load goes through the given ContentManager, so one missing asset makes
 * construction throw.
 */
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace LetterMunch
{
    public class ScoredWordSoundManager
    {
        public SoundEffect GoodWord;
        public SoundEffect BadWord;
        public SoundEffect Bonus;
        public SoundEffect TimeAdded;
        public SoundEffect TimeRemoved;

        public ScoredWordSoundManager(ContentManager content)
        {
            GoodWord = content.Load<SoundEffect>("Sounds/correct");
            BadWord = content.Load<SoundEffect>("Sounds/wrong");
            Bonus = content.Load<SoundEffect>("Sounds/yeah");
            TimeAdded=content.Load<SoundEffect>("Sounds/timeadded");
            TimeRemoved = content.Load<SoundEffect>("Sounds/timeremoved");
        }
    }
}
