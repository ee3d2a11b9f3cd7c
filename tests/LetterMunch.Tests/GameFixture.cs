using System.Reflection;
using LetterMunch.Screens;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LetterMunch.Tests
{
    /// <summary>
    /// The one Game1 of the test run, started as Program starts it and run a frame at a time from
    /// the logo to the press-start screen. MonoGame does not start another Game in the same
    /// process once one is disposed, so every test that needs the game shares this one.
    /// </summary>
    public class GameFixture
    {
        public readonly Game1 Game = new Game1();
        public readonly ScreenManager Screens;
        public readonly bool LogoShownFirst;
        public readonly bool PressStartShownAfterLogo;

        public GameFixture()
        {
            Game.RunOneFrame();
            Screens = (ScreenManager) typeof(Game1)
                .GetField("screenManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
            LogoShownFirst = Screens.RenvirexScreen.Visible && !Screens.SelectScreen.Visible;
            // The logo shows for five seconds, then fades for about a second.
            for (int frame = 0; frame < 1000 && !Screens.SelectScreen.Visible; frame++)
                Game.RunOneFrame();
            PressStartShownAfterLogo = Screens.SelectScreen.Visible && !Screens.RenvirexScreen.Visible;
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
