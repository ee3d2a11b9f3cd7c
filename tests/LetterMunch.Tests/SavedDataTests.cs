/*
 * Runs a save and load against a new temporary folder named by STORAGE_DEVICE_DIR. A save in trial
 * mode must write nothing, and a save outside trial mode must load back into Player's high scores
 * and records. The finally block restores trial mode, clears the variable and deletes the folder,
 * so later tests see the default state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LetterMunch.GameObjects;
using LetterMunch.SavedData;
using Microsoft.Xna.Framework.GamerServices;
using Xunit;

namespace LetterMunch.Tests
{
    public class SavedDataTests
    {
        [Fact]
        public void SavesOnlyOutsideTrialModeAndLoadsBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("STORAGE_DEVICE_DIR", folder);
            try
            {
                // As the press-start screen does, then a game that ends as GameOverScreen saves it.
                SavedDataManager.LoadSavedData();
                Scoreboard.Score = 1234;
                Scoreboard.TotalTimeInSeconds = 95;
                Scoreboard.UsedWords = new List<Word> {new Word {Text = "cat", TimesUsed = 1, BonusCount = 1}};

                SavedDataManager.SaveGame();
                string container = Path.Combine(folder, SavedDataManager.LetterMunchContainerName);
                // Any file the trial-mode save left in the container must be 0 bytes long.
                Assert.All(Directory.GetFiles(container), file => Assert.Equal(0, new FileInfo(file).Length));

                Guide.IsTrialMode = false;
                SavedDataManager.SaveGame();
                SavedDataManager.LoadSavedData();

                // Both SaveGame calls counted the game in Player's data, giving two scores of 1234
                // and two games played. Only the second call wrote them, and the load reads them
                // back.
                Assert.Equal(new[] {1234, 1234}, Player.GameHighScores.HighScores.Select(s => s.Score));
                Assert.Equal(2, Player.GameRecords.GamesPlayed);
                Assert.Equal(1234, Player.GameRecords.HighestScore);
                Assert.Equal("cat", Player.GameRecords.MostUsedWord.Text);
            }
            finally
            {
                Guide.IsTrialMode = true;
                Environment.SetEnvironmentVariable("STORAGE_DEVICE_DIR", null);
                Directory.Delete(folder, true);
            }
        }
    }
}
