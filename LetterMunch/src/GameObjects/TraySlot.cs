/*
 * Describes one tray position: where it sits, which tile it holds, whether it is selected, and an
 * id fixed at construction because Id has only a private setter.
 */
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects
{
    public class TraySlot
    {
        private Vector2 _position;
        /// <summary>
        /// Holds no tile until Tile is assigned, since the field starts null.
        /// </summary>
        private Tile _tile;
        private bool _isSelected;
        private int _id;

        public TraySlot(int id)
        {
            Id = id;
        }

        public Vector2 position
        {
            get { return _position; }
            set { _position = value; }
        }

        public Tile Tile
        {
            get { return _tile; }
            set { _tile = value; }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { _isSelected = value; }
        }

        public int Id
        {
            get { return _id; }
            private set { _id = value; }
        }
    }
}
