/*
 * Menu holding an ordered list of MenuOption, empty on construction.
 */
using System.Collections.Generic;

namespace LetterMunch.Screens
{
    public class Menu
    {
        public Menu()
        {
			Options = new List<MenuOption>();
        }

        public List<MenuOption> Options;
    }
}
