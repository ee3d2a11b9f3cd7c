/*
 * Holds the muncher's texture and its placement: SetPosition centres the texture horizontally on a
 * given axis point and moves every destroy zone to the same spot, and EyePosition offsets from
 * that placement.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class MuncherTexture
    {
        private Vector2 _position;

        public Vector2 EyesOffset { get; set; }

        public Vector2 Position
        {
            get
            {
                return _position;
            }
        }

        public Texture2D Texture { get; set; }

        public List<CollisionZone> DestroyZones = new List<CollisionZone>();

        public void SetPosition(Vector2 axis)
        {
            // Example: a 100-pixel-wide texture at axis (400, 300) is placed at (350, 300);
            // Texture must be set before this call.
            _position =  axis + new Vector2(-(Texture.Width / 2),0);
           
            foreach (CollisionZone zone in DestroyZones)
            {
                zone.SetPosition(_position);
            }
        }

        /// <summary>
        /// Where the Muncher's eyes will begin.
        /// </summary>
        public Vector2 EyePosition()
        {
            return Position + EyesOffset;
        }
    }
}
