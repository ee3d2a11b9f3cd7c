using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework.Storage;

namespace LetterMunch
{
    /// <summary>
    /// Holds the in-memory high score list and writes it to the storage device; only the ten best
    /// entries are written.
    /// </summary>
    public class SaveData
	{
		private static AsyncCallback _asyncCallback;

		public static List<HighScoresData> HighScores = new List<HighScoresData>();
		private static int _maxHighScores = 10;	// Maxium number of high scores to be saved to file

		/// <summary>
		/// Determine if a score is a high score for insertion into High Scores list
		/// </summary>
		public static bool IsHighScore(HighScoresData highScore)
		{
			// If the number of high scores have not been exceeded, it is always a new high score
			if (HighScores.Count < _maxHighScores) return true;
			
			// Otherwise it is a high score if it matches or beats any saved score
			if (HighScores != null)
			{
				// True when any stored score is less than or equal to the new one, so a tie with
				// the lowest entry counts.
				var count = HighScores.Where(s => s.Score <= highScore.Score).Count();
				return count > 0;
			}
            
			// We weren't able to determine whether or not it was a high score, so we'll just assume it's not
			return false;
		}

		/// <summary>
		/// The ten entries written are the ten best scores, best first.
		/// </summary>
		public static void SaveHighScores(HighScoresData highScore)
		{
            // Add the high score to the high score list
            HighScores.Add(highScore);

            // Save the new high score list
            if (Game1.storageDevice != null)
            {
                // The write runs in the open callback, so it happens after this method returns and
                // sees the list as it is then.
                Game1.storageDevice.BeginOpenContainer("Letter Munch Save Data", openResult =>
                {
                    using (var storageContainer = Game1.storageDevice.EndOpenContainer(openResult))
                    {
                        using (var writer = new BinaryWriter(storageContainer.CreateFile("highScoresData")))
                        {
                            // Each record is written as name, score, word count, then seconds; a
                            // reader must use this same order and types.
                            foreach (var data in HighScores.OrderByDescending(s => s.Score).Take(_maxHighScores))
                            {
                                writer.Write(data.PlayerName);
                                writer.Write(data.Score);
                                writer.Write(data.WordCount);
                                writer.Write(data.GameTimeInSeconds);
                            }
                        }
                    }
                }, null);
            }
        }

		public static void SaveGameData()
		{
   
		}

        private static void SaveRecords()
        {

        }

		public class WordsPlayed
		{

		}

		public struct HighScoresData
		{
			public string PlayerName;
			public int Score;
			public int WordCount;
			public int GameTimeInSeconds;
		}
	}
}
