/*
 * Keeps an open/closed flag and, on each Update, turns it into visibility by setting Alive on
 * three sprites: both open halves when open, the closed sprite otherwise. Open and Close only
 * change the flag, but Close also plays OpenEffect, so that sound must be set before Close is
 * called and the three sprites before Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;


namespace LetterMunch.GameObjects
{
    public class Sphincter : GameObject
    {       
        public GenericSprite OpenSpriteTop;
        public GenericSprite OpenSpriteBottom;
        public GenericSprite ClosedSprite;

        public SoundEffect OpenEffect;
        bool _isOpen;

        public Sphincter(){}

        public bool IsOpen
        {
            get { return _isOpen; }
        }

        public void Open()
        {
            _isOpen = true;
           
        }

        public void Close()
        {
            _isOpen = false;
            OpenEffect.Play(SoundManager.SoundEffectVolume, 0f,0f);
        }

        public override void Update(GameTime gameTime)
        {
            if (IsOpen)
            {
                OpenSpriteTop.Alive = true;
                OpenSpriteBottom.Alive = true;
                ClosedSprite.Alive = false;
            }
            else
            {
                OpenSpriteTop.Alive = false;
                OpenSpriteBottom.Alive = false;
                ClosedSprite.Alive = true;
            }
        }
    }
}
