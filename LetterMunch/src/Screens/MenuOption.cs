/*
 * Plain data for one menu entry: screen position, selected flag and string value.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.Screens
{
    public class MenuOption
    {
        public Vector2 Position;
        public bool Selected;
        public string Value;
    }
}
