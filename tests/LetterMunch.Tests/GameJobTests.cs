/*
 * Plays the shared game only through keys held with GameFixture.Hold, so each press goes through
 * the screens' own input path, frame by frame. The constructor puts every test back on the title
 * screen. The helpers move the title menu's marker, put tiles straight into the tile tray, and run
 * the clock down to game over. Scoreboard, Settings, Player and the TileListManager lists are
 * static and carry over between tests. Tests therefore read a starting value where it matters, and
 * they run one at a time.
 */
using System.Collections;
using System.Linq;
using LetterMunch.GameObjects;
using LetterMunch.GameObjects.TileFactories;
using LetterMunch.Helpers;
using LetterMunch.SavedData;
using LetterMunch.Screens;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LetterMunch.Tests
{
    /// <summary>
    /// Each job of the game played with the keyboard from the title menu, frame by frame through
    /// the ScreenManager of the shared game.
    /// </summary>
    [Collection("Game")]
    public class GameJobTests
    {
        private readonly GameFixture _game;
        private readonly ScreenManager _screens;

        public GameJobTests(GameFixture game)
        {
            _game = game;
            _screens = game.Screens;
            // This resets whatever screen the previous test left in front.
            _screens.EnableScreen(_screens.TitleScreen, true);
        }

        /// <summary>
        /// Moves the title menu's marker to the option at the given index, 0 being Difficulty.
        /// </summary>
        private void TitleMenuTo(int option)
        {
            // Four Up presses take the marker to index 0 from any of the options used here (0 to
            // 4). The helper therefore works whatever option the last test left selected, before
            // the Down presses count to the target.
            for (int i = 0; i < 4; i++)
                _game.Hold(Keys.Up, 1);
            for (int i = 0; i < option; i++)
                _game.Hold(Keys.Down, 1);
        }

        /// <summary>
        /// Puts letter tiles into the tile tray, then runs until the selector stands on the first
        /// letter and may move: it waits about 17 frames between moves.
        /// </summary>
        private void FillTileTray(params string[] letters)
        {
            var factory = new LetterTileFactory(_screens.PlayScreen.TextureManager);
            // Each new tile is moved from the letter pool list into the tray list, the same lists
            // the game itself draws from.
            foreach (string letter in letters)
                TileListManager.Transfer(factory.Create(letter), TileListManager.LetterPoolList, TileListManager.TileTrayList);
            // 20 frames of 16 ms each make 320 ms, which covers the selector's wait of about 17
            // frames with a few frames to spare.
            _game.Run(20);
        }

        /// <summary>
        /// Lets the clock run out in play, then waits out the game-over screen's two seconds.
        /// </summary>
        private void RunOutTheClock()
        {
            // Setting Timer low skips a whole game. Three frames are enough for play to end and
            // show the game-over screen.
            Scoreboard.Timer = 0.5;
            _game.Run(3);
            Assert.True(_screens.GameOverScreen.Visible);
            // 125 frames × 16 ms = 2000 ms, the game-over screen's wait before it takes a key.
            _game.Run(125);
        }

        [Fact]
        public void TitleMenuTogglesDifficultyAndBClosesTheQuitPrompt()
        {
            // Enter on Difficulty switches to easy, which sets the falling tile frequency to 72. A
            // second Enter returns to normal and 66. The test ends on normal so later tests start
            // with the default.
            TitleMenuTo(0);
            _game.Hold(Keys.Enter, 1);
            Assert.False(Settings.NormalDifficulty);
            Assert.Equal(72, Settings.FallingTileFrequency);
            _game.Hold(Keys.Enter, 1);
            Assert.True(Settings.NormalDifficulty);
            Assert.Equal(66, Settings.FallingTileFrequency);

            // Index 4 is quit. Enter only raises the prompt, which is read through the private
            // _showQuit field. B closes the prompt and stays on the title.
            TitleMenuTo(4);
            _game.Hold(Keys.Enter, 1);
            Assert.True(GameFixture.Field<bool>(_screens.TitleScreen, "_showQuit"));
            _game.Hold(Keys.B, 1);
            Assert.False(GameFixture.Field<bool>(_screens.TitleScreen, "_showQuit"));
            Assert.True(_screens.TitleScreen.Visible);
        }

        [Fact]
        public void ChosenTilesScoreOnlyWhenTheySpellAWord()
        {
            // From the title, P starts a game. The pause test shows that a second P pauses it.
            _game.Hold(Keys.P, 1);
            FillTileTray("X", "Q", "Z");
            // Three Enters choose X, Q and Z, and Space submits them. xqz is not a word, yet the
            // word tray still ends empty and nothing is scored or recorded.
            for (int i = 0; i < 3; i++)
                _game.Hold(Keys.Enter, 1);
            _game.Hold(Keys.Space, 1);
            Assert.Empty(TileListManager.WordTrayList.Tiles);
            Assert.Equal(0, Scoreboard.Score);
            Assert.Empty(Scoreboard.UsedWords);

            FillTileTray("A", "C", "T");
            // OemSemicolon and OemQuotes move the selector along the tray, and Run(17) waits out
            // its move delay. The Enters in between choose letters that spell cat.
            _game.Hold(Keys.OemSemicolon, 1);
            _game.Hold(Keys.Enter, 1);
            _game.Run(17);
            _game.Hold(Keys.OemQuotes, 1);
            _game.Hold(Keys.Enter, 1);
            _game.Hold(Keys.Enter, 1);
            _game.Hold(Keys.Space, 1);

            // Only one word is used, so the whole score must equal that word's own score.
            Assert.Equal("cat", Scoreboard.UsedWords.Single().Text);
            Assert.True(Scoreboard.Score > 0);
            Assert.Equal(Scoreboard.UsedWords.Single().Score, Scoreboard.Score);

            // The points, bonuses and seconds float up, fade and are done.
            _game.Run(300);
            var pointsManager = GameFixture.Field<ScoredWordPointsManager>(_screens.PlayScreen, "_pointsManager");
            // _pointsToDisplay is read as a plain IEnumerable, and each item's public Alive field
            // is read by reflection. 300 frames give 4.8 s for every display to finish.
            var displays = GameFixture.Field<IEnumerable>(pointsManager, "_pointsToDisplay").Cast<object>().ToList();
            Assert.NotEmpty(displays);
            Assert.All(displays, d => Assert.False((bool) d.GetType().GetField("Alive").GetValue(d)));
        }

        [Fact]
        public void PauseStopsTheClockResumesAndQuitsToTheTitleOnTheSecondEnter()
        {
            _game.Hold(Keys.P, 1);
            // The clock is read while playing. The second P pauses, and 30 paused frames must
            // leave it unchanged.
            double clock = Scoreboard.Timer;
            _game.Hold(Keys.P, 1);
            Assert.True(_screens.PauseScreen.Visible);
            _game.Run(30);
            Assert.Equal(clock, Scoreboard.Timer);

            // Enter where the pause menu opens resumes play. The clock then runs again, so it
            // falls below the value read before the pause.
            _game.Hold(Keys.Enter, 1);
            Assert.False(_screens.PauseScreen.Visible);
            Assert.True(Scoreboard.Timer < clock);

            _game.Hold(Keys.P, 1);
            // Four Down presses reach quit. The first Enter only asks for confirmation and keeps
            // the pause screen up. The second Enter goes to the title and closes both play and
            // pause.
            for (int i = 0; i < 4; i++)
                _game.Hold(Keys.Down, 1);
            _game.Hold(Keys.Enter, 1);
            Assert.True(_screens.PauseScreen.Visible);
            Assert.False(_screens.TitleScreen.Visible);
            _game.Hold(Keys.Enter, 1);
            Assert.True(_screens.TitleScreen.Visible);
            Assert.False(_screens.PlayScreen.Visible);
            Assert.False(_screens.PauseScreen.Visible);
        }

        [Fact]
        public void GameOverCountsTheGameThenAStartsANewOneAndBGoesToTheTitle()
        {
            // Read first, because the shared Player records keep counts from earlier tests.
            int gamesPlayed = Player.GameRecords.GamesPlayed;
            _game.Hold(Keys.P, 1);
            // A score set straight on the scoreboard must reach the high scores when the clock
            // runs out.
            Scoreboard.Score = 777;

            RunOutTheClock();
            Assert.Equal(gamesPlayed + 1, Player.GameRecords.GamesPlayed);
            Assert.Contains(Player.GameHighScores.HighScores, s => s.Score == 777);
            // Enter starts a new game with the score at 0. The timer is allowed to be up to 0.1
            // below the start time, for the frame that has run since.
            _game.Hold(Keys.Enter, 1);
            Assert.False(_screens.GameOverScreen.Visible);
            Assert.True(_screens.PlayScreen.Visible);
            Assert.Equal(0, Scoreboard.Score);
            Assert.InRange(Scoreboard.Timer, Settings.ScoreboardStartTime - 0.1, Settings.ScoreboardStartTime);

            RunOutTheClock();
            _game.Hold(Keys.B, 1);
            Assert.True(_screens.TitleScreen.Visible);
            Assert.False(_screens.PlayScreen.Visible);
            Assert.False(_screens.GameOverScreen.Visible);
        }

        [Fact]
        public void RecordsScreenShowsTheLoadedRecordsAndSpaceShowsTheHighScores()
        {
            // The records are set straight on Player with no load, so the screen shows "3" and
            // 4321 as StringHelper.FormatScore writes it.
            Player.GameRecords = new RecordsData {GamesPlayed = 3, HighestScore = 4321};

            TitleMenuTo(2);
            _game.Hold(Keys.Enter, 1);
            Assert.True(_screens.RecordsScreen.Visible);
            Assert.Equal("3", GameFixture.Field<string>(_screens.RecordsScreen, "_gamesPlayed"));
            Assert.Equal(StringHelper.FormatScore(4321), GameFixture.Field<string>(_screens.RecordsScreen, "_highestScore"));

            _game.Hold(Keys.Space, 1);
            Assert.True(_screens.HighScoresScreen.Visible);
            Assert.False(_screens.RecordsScreen.Visible);
        }

        [Fact]
        public void OptionsStepTheVolumesAndOpenAndCloseTheCredits()
        {
            // Index 3 opens the options.
            TitleMenuTo(3);
            _game.Hold(Keys.Enter, 1);
            // Both volume rows start on DefaultVolume's step.
            _game.Hold(Keys.A, 1);
            // A lowers the music volume by one 0.1 step and D raises it back. The values are
            // compared to three decimal places because of float rounding.
            Assert.Equal(Settings.DefaultVolume - 0.1f, SoundManager.MusicVolume, 3);
            _game.Hold(Keys.D, 1);
            Assert.Equal(Settings.DefaultVolume, SoundManager.MusicVolume, 3);

            // Down moves to the sound effect row, which steps the same way.
            _game.Hold(Keys.Down, 1);
            _game.Hold(Keys.A, 1);
            Assert.Equal(Settings.DefaultVolume - 0.1f, SoundManager.SoundEffectVolume, 3);
            _game.Hold(Keys.D, 1);
            Assert.Equal(Settings.DefaultVolume, SoundManager.SoundEffectVolume, 3);

            // Two more Down presses reach the credits entry. B closes the credits and returns to
            // the options.
            _game.Hold(Keys.Down, 1);
            _game.Hold(Keys.Down, 1);
            _game.Hold(Keys.Enter, 1);
            Assert.True(_screens.CreditsScreen.Visible);
            _game.Hold(Keys.B, 1);
            Assert.False(_screens.CreditsScreen.Visible);
            Assert.True(_screens.OptionsScreen.Visible);
        }
    }
}
