/*
 * Adds a fixed number of seconds to the shared static scoreboard timer. Each call to Perform adds
 * them again.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public class AddTimeTileAction : IAction
    {
        public AddTimeTileAction(double secondsToAdd)
        {
            SecondsToAdd = secondsToAdd;
        }

        public double SecondsToAdd { get; set; }

        public void Perform()
        {
            Scoreboard.Timer += SecondsToAdd;
        }
    }
}
