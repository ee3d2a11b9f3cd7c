// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices (Xbox sign-in, the Guide and the
// marketplace), which MonoGame does not have and which is not rebuilt here. Nobody signs in,
// the game is in trial mode (unpaid) and nothing can be bought; message boxes go to the console.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("LetterMunch.Tests")]

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum MessageBoxIcon
    {
        None,
        Error,
        Warning,
        Alert
    }

    public static class Guide
    {
        /// <summary>
        /// Always trial (unpaid); only a test's own call sets it.
        /// </summary>
        public static bool IsTrialMode { get; internal set; } = true;

        /// <summary>
        /// No Guide view is ever on screen.
        /// </summary>
        public static bool IsVisible { get { return false; } }

        public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
                                                       int focusButton, MessageBoxIcon icon,
                                                       AsyncCallback callback, object state)
        {
            Console.WriteLine("{0}: {1}", title, text);
            return CompletedAsyncResult.Complete(callback, state, null);
        }

        public static IAsyncResult BeginShowMessageBox(PlayerIndex player, string title, string text,
                                                       IEnumerable<string> buttons, int focusButton,
                                                       MessageBoxIcon icon, AsyncCallback callback, object state)
        {
            return BeginShowMessageBox(title, text, buttons, focusButton, icon, callback, state);
        }

        /// <summary>
        /// No button is chosen in a console message box.
        /// </summary>
        public static int? EndShowMessageBox(IAsyncResult result)
        {
            return null;
        }

        public static void ShowMarketplace(PlayerIndex player)
        {
            Console.WriteLine("No marketplace is here: nothing is bought.");
        }
    }

    public class SignedInGamer
    {
        public string Gamertag { get; private set; }
        public PlayerIndex PlayerIndex { get; private set; }
        public bool IsSignedInToLive { get; private set; }

        /// <summary>
        /// Nobody signs in, so this stays empty and SignedIn and SignedOut are never raised.
        /// </summary>
        public static IEnumerable<SignedInGamer> SignedInGamers
        {
            get { return new SignedInGamer[0]; }
        }

#pragma warning disable 67
        public static event EventHandler<SignedInEventArgs> SignedIn;
        public static event EventHandler<SignedOutEventArgs> SignedOut;
#pragma warning restore 67
    }

    public class SignedInEventArgs : EventArgs
    {
        public SignedInGamer Gamer { get; private set; }
    }

    public class SignedOutEventArgs : EventArgs
    {
        public SignedInGamer Gamer { get; private set; }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
