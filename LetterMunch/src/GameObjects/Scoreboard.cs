/*
 * Holds game-wide scoring state in static members: fonts, the current and best score, used and
 * target words, and the play timer. The high score is raised lazily whenever it is read, and the
 * timer is turned into clock text on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class Scoreboard
    {
        private static string _displayTime = string.Empty;
        private static string _strMinutes = "00";
        private static string _strSeconds = "01";
        private static string _strColon = ":";
        private static readonly StringBuilder _time = new StringBuilder();

        private static int _highScore = 0;

        #region Properties

        public static SpriteFont UsedWordFont { get; set; }
        public static SpriteFont ScoreFont { get; set; }
        public static SpriteFont HighScoreFont { get; set; }
        public static int Score { get; set; }
        public static List<Word> UsedWords { get; set; }

        public static List<Target> TargetWords { get; set; }
        public static List<Target> TargetThemes { get; set; }

        public static double Timer { get; set; }
        public static double TotalTimeInSeconds { get; set; }

        public static bool LastSubmittedWasWord { get; set; }

        /// <summary>
        /// Reading this raises the stored best to the current Score once Score has reached it, so
        /// the best can grow without ever being set.
        /// </summary>
        public static int HighScore
        {
            get
            {
                if (_highScore <= Score)
                {
                    _highScore = Score;
                }
                return _highScore;
            }
            set { _highScore = value; }
        }

        #endregion

        #region DisplayTime

        /// <summary>
        /// Clears the shared builder with Length = 0, then joins the stored minute, colon and
        /// second strings.
        /// </summary>
        public static string DisplayTime2()
        {
            //mm:ss
            var totalSeconds = (int)Timer;
            if (totalSeconds < 0) totalSeconds = 0;
            var timeSpan = TimeSpan.FromSeconds(totalSeconds);
            _time.Length = 0;
            _time.Append(_strMinutes + _strColon + _strSeconds);
            return _time.ToString();
        }

        

        public static string DisplayTime
        {
            get
            {
                // Truncates Timer to whole seconds, clamped at zero, and formats m:ss, so 125.7
                // gives "2:05". Minutes come from TimeSpan.Minutes, so whole hours drop out and
                // 3725 also gives "2:05".
                var totalSeconds = (int)Timer;
                if (totalSeconds < 0) totalSeconds = 0;
                var timeSpan = TimeSpan.FromSeconds(totalSeconds);
                _displayTime = String.Format("{0:D1}:{1:D2}", timeSpan.Minutes, timeSpan.Seconds);

                return _displayTime;
            }
        }

        #endregion
    }
}
