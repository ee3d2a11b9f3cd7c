/*
 * Holds global volume levels and shared sound effects as static state. Both volumes start at 1,
 * and the setters store whatever value they are given. Callers pass these volumes to
 * SoundEffect.Play, which XNA expects to be between 0 and 1. Init must run before any of the
 * effect fields are used, since they stay null until it loads them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch
{
    public class SoundManager
    {
        private static float _musicVolume = 1;

        public static float MusicVolume
        {
            get { return _musicVolume; }
        }

        private static float _soundEffectVolume = 1;

        public static float SoundEffectVolume
        {
            get { return _soundEffectVolume; }
        }

        public static void SetMusicVolume(float volume)
        {
            _musicVolume = volume;
        }

        public static void SetSoundEffectVolume(float volume)
        {
            _soundEffectVolume = volume;
        }

        public static SoundEffect MenuMove;
        public static SoundEffect VolumeSelect;
        public static SoundEffect MenuSelect;
        public static SoundEffect MenuSwish;
        public static SoundEffect MenuBack;
        public static SoundEffect Horn;
        public static SoundEffect ClockTick;
        public static SoundEffect Stretch;

        /// <summary>
        /// Each effect is loaded by its content path. ContentManager.Load throws if an asset is not
        /// found in the built content.
        /// </summary>
        public static void Init(ContentManager content)
        {
            MenuMove = content.Load<SoundEffect>("Sounds/menu4");
            VolumeSelect = content.Load<SoundEffect>("Sounds/menu_click");
            MenuSelect = content.Load<SoundEffect>("Sounds/menu_click_1");
            MenuSwish = content.Load<SoundEffect>("Sounds/menu_swish");
            MenuBack = content.Load<SoundEffect>("Sounds/menu_back");
            Horn = content.Load<SoundEffect>("Sounds/horn");
            ClockTick = content.Load<SoundEffect>("Sounds/tick");
            Stretch = content.Load<SoundEffect>("Sounds/stretch");
        }
    }
}
