/*
 * Holds the string keys of the shuffle lists in four nested groups: tile kinds, the 26 letters
 * plus a wildcard, the timer actions, and the letter scoring types. Every value is the same text
 * as its field name. Callers use these constants instead of typing the strings by hand, so a key
 * and the code that matches it cannot drift apart.
 */
namespace LetterMunch.Rainmaker
{
    /// <summary>
    /// Keys of the shuffle lists. Letters and Actions are the names that LetterTileFactory and
    /// ActionTileFactory switch on; the others only need to differ from each other.
    /// </summary>
    public static class ShuffleListKeys
    {
        public static class Tiles
        {
            /// <summary>
            /// Letter and Action name the two kinds of tile that fall. Play tests put the falling
            /// tiles back into LetterPoolList or ActionPoolList, keeping the same split.
            /// </summary>
            public const string Letter = "Letter";
            public const string Action = "Action";
        }

        public static class Letters
        {
            /// <summary>
            /// The keys are upper case, but the tiles carry lower-case text. For example, the keys
            /// "A", "C", "T" end up as the used word "cat".
            /// </summary>
            public const string A = "A";
            public const string B = "B";
            public const string C = "C";
            public const string D = "D";
            public const string E = "E";
            public const string F = "F";
            public const string G = "G";
            public const string H = "H";
            public const string I = "I";
            public const string J = "J";
            public const string K = "K";
            public const string L = "L";
            public const string M = "M";
            public const string N = "N";
            public const string O = "O";
            public const string P = "P";
            public const string Q = "Q";
            public const string R = "R";
            public const string S = "S";
            public const string T = "T";
            public const string U = "U";
            public const string V = "V";
            public const string W = "W";
            public const string X = "X";
            public const string Y = "Y";
            public const string Z = "Z";
            /// <summary>
            /// This key is passed to LetterTileFactory.Create to make a wildcard tile, as in "C",
            /// "Wildcard", "N".
            /// </summary>
            public const string Wildcard = "Wildcard";
        }

        public static class Actions
        {
            /// <summary>
            /// The values come in add and minus pairs of 5, 10 and 20. Changing a string, rather
            /// than a field name, changes which case a factory matches.
            /// </summary>
            public const string TimeAdd5 = "TimeAdd5";
            public const string TimeMinus5 = "TimeMinus5";
            public const string TimeAdd10 = "TimeAdd10";
            public const string TimeMinus10 = "TimeMinus10";
            public const string TimeAdd20 = "TimeAdd20";
            public const string TimeMinus20 = "TimeMinus20";
        }

        public static class LetterTileScoreType
        {
            /// <summary>
            /// These are only list keys. The scoring type a tile actually carries is the separate
            /// LetterTile.ScoringType enum.
            /// </summary>
            public const string Normal = "Normal";
            public const string DoubleLetter = "DoubleLetter";
            public const string TripleLetter = "TripleLetter";
            public const string DoubleWord = "DoubleWord";
            public const string TripleWord = "TripleWord";
        }
    }
}
