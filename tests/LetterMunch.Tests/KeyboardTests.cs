using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using LetterMunch.GameObjects;
using LetterMunch.Screens;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LetterMunch.Tests
{
    /// <summary>
    /// Holds keys down in a real game and runs its ScreenManager frame by frame (16 ms each), so
    /// the keys go through KeyboardScreenInput and the active screen's mapper as in play.
    /// </summary>
    [Collection("Game")]
    public class KeyboardTests
    {
        private readonly ScreenManager _screens;
        private readonly List<Keys> _keys;

        public KeyboardTests(GameFixture game)
        {
            _screens = game.Screens;
            // The list DesktopGL's Keyboard.GetState reads the held keys from.
            _keys = (List<Keys>) typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            _screens.EnableScreen(_screens.TitleScreen, true);
        }

        /// <summary>
        /// Holds the key for the given frames, then runs one frame with it released.
        /// </summary>
        private void Hold(Keys key, int frames)
        {
            _keys.Add(key);
            for (int i = 0; i <= frames; i++)
            {
                if (i == frames)
                    _keys.Remove(key);
                _screens.Update(new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(16)));
            }
        }

        [Fact]
        public void MuncherMovesOnEveryFrameAIsHeld()
        {
            Hold(Keys.P, 1);
            var muncher = _screens.PlayScreen.GameObjects.OfType<Muncher>().Single();
            float start = muncher.Axis.X;

            Hold(Keys.A, 10);

            Assert.Equal(start - 10 * Settings.MuncherSpeed, muncher.Axis.X);
        }

        [Fact]
        public void DTurnsOnePageATapAndOneMoreEach200MsHeld()
        {
            _screens.EnableScreen(_screens.HowToPlayScreen);
            var page = typeof(HowToPlayScreen).GetField("_currentPage", BindingFlags.NonPublic | BindingFlags.Instance);

            Hold(Keys.D, 6);
            Assert.Equal(2, page.GetValue(_screens.HowToPlayScreen));

            Hold(Keys.D, 20);
            Assert.Equal(4, page.GetValue(_screens.HowToPlayScreen));
        }

        [Fact]
        public void TapOfSpaceFlipsControlsToHowToPlayOnce()
        {
            _screens.EnableScreen(_screens.ControlsScreen);

            Hold(Keys.Space, 6);

            Assert.True(_screens.HowToPlayScreen.Visible);
            Assert.False(_screens.ControlsScreen.Visible);
        }

        [Fact]
        public void YRaisesThePurchaseRequestInTrialMode()
        {
            TrialModeDisplay.Purchase = false;

            Hold(Keys.Y, 1);

            Assert.True(TrialModeDisplay.Purchase);
            TrialModeDisplay.Purchase = false;
        }
    }
}
