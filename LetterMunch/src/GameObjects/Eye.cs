/*
 * Sprite for the muncher's eyes that shows the first texture of its list, keeps the whole list and
 * an offset from the muncher's position, and does nothing on Update.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class Eye : Sprite
    {
        private List<Texture2D> _eyeTextures;
        private Vector2 _muncherPositionOffset;

        /// <summary>
        /// The list must hold at least one texture, because the base constructor reads index 0
        /// before this body runs; the eye starts alive and scaled by the muncher eye setting.
        /// </summary>
        public Eye(List<Texture2D> eyeTextures)
            : base(eyeTextures[0])
        {
            Alive = true;
            TextureScale = Settings.MuncherEyeScale;
            EyeTextures = eyeTextures;
        }

        public List<Texture2D> EyeTextures
        {
            get { return _eyeTextures; }
            set { _eyeTextures = value; }
        }

        public Vector2 MuncherPositionOffset
        {
            get { return _muncherPositionOffset; }
            set { _muncherPositionOffset = value; }
        }

        public override void Update(GameTime gameTime)
        {
        }
    }
}
