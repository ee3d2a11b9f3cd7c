/*
 * Holds keys down on the shared game and checks what each does to the screen in front: moving the
 * muncher, turning pages on a held key, flipping a screen once on a tap, and raising the purchase
 * request. The constructor starts every test from the title screen.
 */
using System.Linq;
using System.Reflection;
using LetterMunch.GameObjects;
using LetterMunch.Screens;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LetterMunch.Tests
{
    /// <summary>
    /// Holds keys down in a real game and runs its ScreenManager frame by frame.
    /// </summary>
    [Collection("Game")]
    public class KeyboardTests
    {
        private readonly ScreenManager _screens;
        private readonly GameFixture _game;

        public KeyboardTests(GameFixture game)
        {
            _game = game;
            _screens = game.Screens;
            _screens.EnableScreen(_screens.TitleScreen, true);
        }

        [Fact]
        public void MuncherMovesOnEveryFrameAIsHeld()
        {
            _game.Hold(Keys.P, 1);
            var muncher = _screens.PlayScreen.GameObjects.OfType<Muncher>().Single();
            float start = muncher.Axis.X;

            _game.Hold(Keys.A, 10);

            // The muncher moves one MuncherSpeed each frame, not scaled by the 16 ms frame time,
            // so ten held frames move it exactly ten times that to the left.
            Assert.Equal(start - 10 * Settings.MuncherSpeed, muncher.Axis.X);
        }

        [Fact]
        public void DTurnsOnePageATapAndOneMoreEach200MsHeld()
        {
            _screens.EnableScreen(_screens.HowToPlayScreen);
            var page = typeof(HowToPlayScreen).GetField("_currentPage", BindingFlags.NonPublic | BindingFlags.Instance);

            // Six frames (96 ms) give only the tap's turn, from page 1 to page 2. Twenty frames
            // (320 ms) give a tap turn plus one repeat at 200 ms, reaching page 4.
            _game.Hold(Keys.D, 6);
            Assert.Equal(2, page.GetValue(_screens.HowToPlayScreen));

            _game.Hold(Keys.D, 20);
            Assert.Equal(4, page.GetValue(_screens.HowToPlayScreen));
        }

        [Fact]
        public void TapOfSpaceFlipsControlsToHowToPlayOnce()
        {
            _screens.EnableScreen(_screens.ControlsScreen);

            // Held for six frames, Space still flips only once, so How To Play is not flipped back
            // to Controls.
            _game.Hold(Keys.Space, 6);

            Assert.True(_screens.HowToPlayScreen.Visible);
            Assert.False(_screens.ControlsScreen.Visible);
        }

        [Fact]
        public void YRaisesThePurchaseRequestInTrialMode()
        {
            // Purchase is static, so it is cleared before and after the test. Y raises it because
            // Guide.IsTrialMode stays true in tests.
            TrialModeDisplay.Purchase = false;

            _game.Hold(Keys.Y, 1);

            Assert.True(TrialModeDisplay.Purchase);
            TrialModeDisplay.Purchase = false;
        }
    }
}
