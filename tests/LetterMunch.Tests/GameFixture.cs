using System;
using System.Collections.Generic;
using System.Reflection;
using LetterMunch.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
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

        /// <summary>
        /// Holds the key for the given frames, then runs one frame with it released, so the key goes
        /// through KeyboardScreenInput and the active screen's mapper as in play.
        /// </summary>
        public void Hold(Keys key, int frames)
        {
            // The list DesktopGL's Keyboard.GetState reads the held keys from.
            var keys = (List<Keys>) typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            keys.Add(key);
            Run(frames);
            keys.Remove(key);
            Run(1);
        }

        /// <summary>
        /// Reads a private field of a game object.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T) owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs the ScreenManager for the given frames, 16 ms each.
        /// </summary>
        public void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
                Screens.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16)));
        }
    }

    [CollectionDefinition("Game")]
    public class GameCollection : ICollectionFixture<GameFixture>
    {
    }
}
