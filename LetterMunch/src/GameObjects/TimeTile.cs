/*
 * Tile that carries a seconds value and an action adding those seconds to the scoreboard timer.
 * The parameterless constructor leaves both unset.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public class TimeTile : Tile, IActionTile
    {
        public TimeTile(Texture2D loadedTexture, double seconds)
            : base(loadedTexture)
        {
            SecondsToAdd = seconds;
            // The action receives the value at construction, so later changes to SecondsToAdd do
            // not change what it adds.
            Action = new AddTimeTileAction(SecondsToAdd);
        }

        public TimeTile()
        {
        }

        public double SecondsToAdd { get; set; }
        public IAction Action { get; set; }
    }
}
