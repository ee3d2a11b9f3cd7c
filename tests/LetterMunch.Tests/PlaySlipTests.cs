using System;
using System.Collections.Generic;
using System.Linq;
using LetterMunch.GameObjects;
using LetterMunch.GameObjects.TileFactories;
using LetterMunch.Inputs.GameActions;
using LetterMunch.Rainmaker;
using LetterMunch.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

namespace LetterMunch.Tests
{
    /// <summary>
    /// Slips that gave wrong results in play, each driven through the play screen of a real Game1.
    /// </summary>
    [Collection("Game")]
    public class PlaySlipTests
    {
        private readonly ScreenManager _screens;

        public PlaySlipTests(GameFixture game)
        {
            _screens = game.Screens;
        }

        /// <summary>
        /// Starts a game on the play screen.
        /// </summary>
        private PlayScreen StartPlay()
        {
            var play = _screens.PlayScreen;
            play.StartGame();
            return play;
        }

        /// <summary>
        /// Updates the play screen for a number of 60 Hz frames with the given pad inputs held.
        /// </summary>
        private static void Frames(PlayScreen play, int count, params BaseInputAction[] inputs)
        {
            for (int i = 0; i < count; i++)
            {
                play.InputActionMapper.Map(inputs.ToList());
                play.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1 / 60.0)));
            }
        }

        [Fact]
        public void RainFallsInANormalGameAfterAnEasyOne()
        {
            var play = StartPlay();
            Settings.SetDifficulty(false);
            // The easy game ends 68 frames in: past normal's 66, short of easy's 72.
            Frames(play, 68);
            Settings.SetDifficulty(true);
            play.StartGame();
            Frames(play, 66);

            Assert.NotEmpty(TileListManager.FallingList.Tiles);
        }

        [Fact]
        public void MusicPlaysInAGameStartedAfterQuittingFromPause()
        {
            var play = StartPlay();
            Frames(play, 2);
            Frames(play, 1, BaseInputAction.StartButton_Pressed);
            var pausedMusic = play.musicInstance;
            Assert.Equal(SoundState.Paused, pausedMusic.State);
            // Quit on the pause screen leads to the title screen, whose start calls StartGame.
            play.StartGame();
            Frames(play, 2);

            Assert.Equal(SoundState.Stopped, pausedMusic.State);
            Assert.Equal(SoundState.Playing, play.musicInstance.State);
            Assert.True(play.musicInstance.IsLooped);
        }

        [Fact]
        public void WildcardAndFaceDownTilesScoreAsNormal()
        {
            var play = StartPlay();
            var rainCloud = GameFixture.Field<RainCloud>(play, "_rainCloud");
            var scoreTypes = new List<LetterTile.ScoringType>();
            for (int i = 0; i < 200; i++)
            {
                rainCloud.Rain();
                var tile = TileListManager.FallingList.Tiles[0];
                var letter = tile as LetterTile;
                if (letter != null && (letter.Text == "*" || letter.CurrentState == letter.UnknownState))
                    scoreTypes.Add(letter.ScoreType);
                // Back to its pool, as a used tile goes, so later falls reuse it.
                TileListManager.Transfer(tile, TileListManager.FallingList,
                    letter != null ? (TileList) TileListManager.LetterPoolList : TileListManager.ActionPoolList);
            }

            Assert.NotEmpty(scoreTypes);
            Assert.All(scoreTypes, t => Assert.Equal(LetterTile.ScoringType.Normal, t));
        }

        [Fact]
        public void WildcardWordTakesTheLeastUsedMatchWithItsOwnValue()
        {
            var play = StartPlay();
            var factory = new LetterTileFactory(play.TextureManager);
            var tiles = new[] { "C", "Wildcard", "N" }.Select(l =>
            {
                var tile = factory.Create(l);
                TileListManager.Transfer(tile, TileListManager.LetterPoolList, TileListManager.WordTrayList);
                return tile;
            }).ToList();
            var scorer = GameFixture.Field<WordTray>(play, "_wordTray").Scorer;
            for (int i = 0; i < 4; i++)
                scorer.Score(tiles);

            // "c*n" matches only "can" and "con" in the word list.
            var used = Enumerable.Reverse(Scoreboard.UsedWords).ToList();
            Assert.Equal(new[] { "can", "con", "can", "con" }, used.Select(w => w.Text));
            Assert.Equal(used[0].Value, used[2].Value);
            Assert.Equal(used[1].Value, used[3].Value);
        }
    }
}
