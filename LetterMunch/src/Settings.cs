/*
 * Holds game-wide tuning values as public static fields: screen bounds, positions, scales, speeds,
 * tray sizes and timers. SetDifficulty switches the speed, tray timer and falling-tile frequency
 * between two presets and records which one is active.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch
{
    public class Settings
    {
        #region Difficuty Settings
        public static float defaultScale = 1f;
        public static float WordTrayScale = 1f;
        public static int screenWidth = 1280;

        /// <summary>
        /// Has no initializer, so it stays a zero-sized Rectangle at the origin until it is
        /// assigned.
        /// </summary>
        public static Rectangle titleSafeRect;

        /// <summary>
        /// LetterSpeed, TileTraySpeed and WordTrayTimer have no initial value, so they read 0 until
        /// SetDifficulty is called.
        /// </summary>
        public static int LetterSpeed;
        public static float TileTraySpeed;
        public static int WordTrayTimer; //In Seconds

        public static int MuncherSpeed = 5;
        public static int TraySelectorSpeed = 5;

        public static int MunchAreaLeftBounds = 292;
        public static int MunchAreaRightBounds = 826;
        public static int GroundY = 540;

        public static Vector2 MuncherStartPosition = new Vector2(459, 353);

        public static int FallingTilesLeftBounds = 142;
        public static int FallingTilesRightBounds = 700;

        public static float ScoreboardStartTime = 60.0f;

        #region Graphical Settings
        public static float TileTrayTileScale = 0.8f;
        public static float FallingTileScale = 0.4f;
        public static float MuncherScale = 1f;
        public static float SelectorScale = 0.8f;
        public static float MuncherEyeScale = 0.65f;

        public static Vector2 SelectorTileOffset = new Vector2(-2, -2);

        public static Vector2 TopEyeOffset = new Vector2(68, 20);
        public static Vector2 BottomEyeOffset = new Vector2(64, 64);

        public static Vector2 EyesOffsetOpen = new Vector2(114, 19);
        public static Vector2 EyesOffsetClosed = new Vector2(46, 19);

        public static float MuncherOffsetX = 68;

        public static Vector2 Slot1Position = new Vector2(180, 600);

        public static int topBounds = 1;
        public static int bottomBounds = 600;

        public static int QueueReleaseInterval = 48; //In Frames    

        public static Vector2 RemovalDestination = new Vector2(441, 650);
        public static int RemovalSpeed = 2;        

        public static int TileTrayMax = 9; //This is a coded value, and not visual. To change the visual, alter the sprite image.
        public static int TargetTimer = 1;

        public static int WordTrayMax = 11; //This is a coded value, and not visual. To change the visual, alter the sprite image.
        #endregion
        #endregion

        #region Home Screen
        public static Vector2 PopUpPosition = new Vector2(165, 90);
        #endregion

        public static float DefaultVolume = 0.8f;


        public static Vector2 TrialModeHeaderPosition = new Vector2(125, 73);

        public static Vector2 TrialModeRecordsPosition = new Vector2(418,554);

        public static Vector2 TrialModeHighScoresPosition = new Vector2(400, 554);
        
        /// <summary>
        /// These two start at the normal preset's values, so before any SetDifficulty call they
        /// match SetDifficulty(true), while the three speed and timer fields above do not.
        /// </summary>
        public static bool NormalDifficulty = true;

        public static int FallingTileFrequency = 66;


        /// <summary>
        /// Each call overwrites all five fields together. For example, SetDifficulty(false) gives a
        /// letter speed of 2, a tray speed of 0.75, a 3-second word tray timer and a frequency of
        /// 72, against 3, 1, 8 and 66 for normal.
        /// </summary>
        public static void SetDifficulty(bool isNormal)
        {
            if (isNormal)
            {
                LetterSpeed = 3;
                TileTraySpeed = 1f;
                WordTrayTimer = 8;
                FallingTileFrequency = 66;
                NormalDifficulty = true;
            }
            else
            {
                LetterSpeed = 2;
                TileTraySpeed = 0.75f;
                WordTrayTimer = 3;
                FallingTileFrequency = 72;
                NormalDifficulty = false;
            }
        }

        
    }
}
