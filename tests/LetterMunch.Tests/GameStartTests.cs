using System;
using System.Reflection;
using LetterMunch.Screens;
using Microsoft.Xna.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LetterMunch.Tests
{
    public class GameStartTests
    {
        /// <summary>
        /// Ends the run once the press-start screen shows, or after a minute of game time.
        /// </summary>
        private class Watcher : GameComponent
        {
            public bool LogoShown;

            public Watcher(Game game) : base(game)
            {
            }

            public override void Update(GameTime gameTime)
            {
                var screens = (ScreenManager) typeof(Game1)
                    .GetField("screenManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
                LogoShown |= screens.RenvirexScreen.Visible;
                if (screens.SelectScreen.Visible || gameTime.TotalGameTime > TimeSpan.FromMinutes(1))
                    Game.Exit();
            }
        }

        [Fact]
        public void RunsFromTheLogoToThePressStartScreen()
        {
            using (Game1 game = new Game1())
            {
                var watcher = new Watcher(game);
                game.Components.Add(watcher);
                game.Run();

                var screens = (ScreenManager) typeof(Game1)
                    .GetField("screenManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
                Assert.True(watcher.LogoShown);
                Assert.True(screens.SelectScreen.Visible);
                Assert.False(screens.RenvirexScreen.Visible);
            }
        }
    }
}
