/*
 * On-screen volume control for music or sound effects: a left arrow, a right arrow 100 pixels to
 * its right, and a digit sprite between them showing the level 0 to 10. Increase and Decrease step
 * the level by one within that range, play the select sound and push level × 0.1 to SoundManager.
 * The constructor sets the level but does not push it.
 */
using System.Collections.Generic;
using LetterMunch.GameObjects;
using LetterMunch.TextureManagers;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch
{
    public class VolumeSelector
    {
        public enum VolumeType
        {
            Music,
            SoundEffect
        }

        private VolumeType _type;

        private GenericSprite _leftArrow;
        private GenericSprite _rightArrow;

        private Vector2 _position;
        public List<Texture> Textures;
        public List<LoadedSpriteSheetTexture> Digits;

        /// <summary>
        /// Level 0 to 10. Draw indexes Digits with it, so a value outside that range would throw.
        /// </summary>
        private int _currentVolume;

        public VolumeSelector(Texture2D leftArrow, Texture2D rightArrow, Texture2D digits, Vector2 position, VolumeType type)
        {
            _leftArrow = new GenericSprite(leftArrow);
            _rightArrow = new GenericSprite(rightArrow);
            _type = type;

            Digits = new List<LoadedSpriteSheetTexture>();
            CreateDigits(digits);

            _position = position;
            _leftArrow.Position = _position;
            _rightArrow.Position = _position + new Vector2(100, 0);

            // Truncates, so a default of 0.5 gives level 5; keeping Settings.DefaultVolume within
            // 0 to 1 keeps the level a valid Digits index.
            _currentVolume = (int)(Settings.DefaultVolume * 10);
        }

        /// <summary>
        /// Level 10 uses the 51-pixel-wide region, so it gets an x offset of 38 instead of the 49
        /// used for the 25 to 31 pixel regions; both sit 4 pixels above the left arrow.
        /// </summary>
        public Vector2 ValuePosition()
        {
            if (_currentVolume <= 9)
            {
                return _leftArrow.Position + new Vector2(49, -4);
            }
            // Left padding for 10 should look relatively equal to left padding for other numbers
            return _leftArrow.Position + new Vector2(38, -4);
        }

        public void Increase()
        {
            // At 10 a press does nothing: no sound and no volume change.
            if (_currentVolume < 10)
            {
                _currentVolume += 1;

                SoundManager.VolumeSelect.Play(SoundManager.SoundEffectVolume, 0, 0);
                SetVolume();
            }
        }

        public void Decrease()
        {
            if (_currentVolume > 0)
            {
                _currentVolume -= 1;

                SoundManager.VolumeSelect.Play(SoundManager.SoundEffectVolume, 0, 0);
                SetVolume();
            }
        }

        private void SetVolume()
        {
            // Level 7, for example, sets 0.7 on whichever channel this selector was built for.
            if (_type == VolumeType.Music)
            {
                SoundManager.SetMusicVolume(_currentVolume * 0.1f);
            }
            else
            {
                SoundManager.SetSoundEffectVolume(_currentVolume * 0.1f);
            }
        }

        /// <summary>
        /// Entry order matters because the list is indexed by level. Index 0 takes the rectangle at
        /// x 312, indices 1 to 9 run left to right across the sheet, and index 10 is the wide
        /// 51-pixel region.
        /// </summary>
        private void CreateDigits(Texture2D digitsTexture)
        {
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(312, 0, 31, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(0, 0, 25, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(26, 0, 29, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(55, 0, 29, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(85, 0, 28, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(114, 0, 29, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(143, 0, 29, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(172, 0, 27, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(200, 0, 29, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(231, 0, 29, 42)));
            Digits.Add(new LoadedSpriteSheetTexture(digitsTexture, new Rectangle(261, 0, 51, 42)));
        }

        public void Draw(SpriteBatch batch)
        {
            batch.Draw(_leftArrow.Texture, _leftArrow.Position, Color.White);
            batch.Draw(Digits[_currentVolume].Texture, ValuePosition(), Digits[_currentVolume].SourceRectangle, Color.White);
            batch.Draw(_rightArrow.Texture, _rightArrow.Position, Color.White);
        }

    }
}
