/*
 * Turns ints into display strings. The time formatters also keep their last result in static
 * fields shared by every caller.
 */
using System;

namespace LetterMunch.Helpers
{
    public class StringHelper
    {
        private static string _time;
        private static string _timeShort;

        public static string FormatScore(int score)
        {
            // "n0" adds culture-dependent group separators and no decimals. For example, 12345
            // becomes "12,345" under en-US.
            return string.Format("{0:n0}", score);
        }

        public static string FormatTime(int seconds)
        {
            TimeSpan ts = TimeSpan.FromSeconds(seconds);

            // Hours come from TotalHours, so they can pass 23. For example, 3725 gives "1:02:05"
            // and 90000 gives "25:00:00".
            _time = String.Format("{0:D1}:{1:D2}:{2:D2}",
                (int) ts.TotalHours,
                ts.Minutes,
                ts.Seconds);

            return _time;
        }

        public static string FormatTimeShort(int seconds)
        {
            TimeSpan ts = TimeSpan.FromSeconds(seconds);

            // Only the minute and second parts are used, so whole hours drop out. For example,
            // 3725 gives "2:05".
            _timeShort = String.Format("{0:D1}:{1:D2}",
                ts.Minutes,
                ts.Seconds);

            return _timeShort;
        }
    }
}
