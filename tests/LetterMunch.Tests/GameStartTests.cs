/*
 * Checks that the shared game, started as GameFixture starts it, shows the logo first and then
 * reaches the press-start screen.
 */
using Xunit;

namespace LetterMunch.Tests
{
    [Collection("Game")]
    public class GameStartTests
    {
        private readonly GameFixture _game;

        public GameStartTests(GameFixture game)
        {
            _game = game;
        }

        [Fact]
        public void RunsFromTheLogoToThePressStartScreen()
        {
            Assert.True(_game.LogoShownFirst);
            Assert.True(_game.PressStartShownAfterLogo);
        }
    }
}
