/*
 * Shows the points, bonuses and time change earned by a word as short-lived groups of digit
 * sprites that wait, animate, play a sound once and then go dead. AddScoredWord replaces the
 * display list with one group for the word's points, one per bonus and one for the time added, and
 * gives each later group a longer delay so they appear in turn. AddTimeTileTimeDisplay appends a
 * single time group. Each frame Update advances the alive groups, which moves their sprites to the
 * animated position, and Draw renders alive groups whose delay has run out, faded by their
 * opacity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
using System;
using LetterMunch.Animations;
using System.Linq;
using LetterMunch.Scoring;
using LetterMunch.Screens;
using LetterMunch.TextureManagers;

namespace LetterMunch.GameObjects
{
    public class ScoredWordPointsManager
    {
        /// <summary>
        /// One animated sprite group; animations act on it through IAnimatable by changing
        /// AnimationPosition and Opacity, which Update and Draw then read.
        /// </summary>
        private class PointDisplay : IAnimatable
        {
            private Vector2 _animationPosition;
            /// <summary>
            /// Each sprite keeps its offset from the group origin so the whole group moves as one.
            /// </summary>
            public List<GroupedSpriteSheetTexture> Sprites = new List<GroupedSpriteSheetTexture>();
            public string Points;
            public bool Alive;
            public Color Color = Color.White;
            public SoundEffect Sound;
            /// <summary>
            /// Set after the first play, so the sound is heard once per display even though
            /// PlaySound runs on every active Update.
            /// </summary>
            bool SoundPlayed;
            /// <summary>
            /// Number of Update calls to wait before animating; see Update for the exact count.
            /// </summary>
            public int Delay;
            public List<Animation> Animations;

            public PointDisplay()
            {
                Animations = new List<Animation>();
                // Start fully opaque; Draw multiplies Color by this value, so 0 would hide the
                // sprites.
                Opacity = 1;
            }

            public void PlaySound()
            {
                if (SoundPlayed)
                    return;

                // Sound must be assigned before the first Update that gets past the delay, or this
                // call throws.
                Sound.Play(SoundManager.SoundEffectVolume,0,0);
                SoundPlayed = true;
            }

            public void Update()
            {
                if (!Alive)
                    return;

                // The countdown runs once per call and the group starts on the call that brings it
                // to zero: a Delay of 30 waits through 29 calls and animates on the 30th; a Delay
                // of 0 animates at once.
                if (Delay > 0)
                {
                    Delay--;

                    if (Delay > 0)
                        return;
                }

                // All animations act on the same display each frame, so their position and opacity
                // changes combine.
                Animations.ForEach(a => a.Perform(this));

                // Rebuild each sprite's screen rectangle from the animated group position plus its
                // fixed offset, keeping the source size.
                foreach (var s in Sprites)
                {
                    s.DestinationRectangle = new Rectangle(
                        (int)(AnimationPosition.X + s.OffsetFromFirst.X),
                        (int)(AnimationPosition.Y + s.OffsetFromFirst.Y),
                        s.SourceRectangle.Width,
                        s.SourceRectangle.Height);
                }

                PlaySound();

                // The display dies once every animation reports Completed; with no animations both
                // counts are 0, so it would die after its first active frame.
                if (Animations.Where(a => a.Completed).Count() == Animations.Count())
                    Alive = false;
            }

            public Vector2 AnimationPosition { get { return _animationPosition; } set { _animationPosition = value; } }
            public float Opacity { get; set; }
        }

        private void DrawPoints(SpriteBatch batch, PointDisplay points)
        {
        }

        private void DrawBonus()
        {

        }

        /// <summary>
        /// Holds only the latest word group; bonusDisplay and timeAddedDisplay likewise keep just
        /// the last one created, while _pointsToDisplay holds them all.
        /// </summary>
        private PointDisplay wordPointsDisplay;

        /// <summary>
        /// Iterated by Update and Draw; AddScoredWord clears it, and AddTimeTileTimeDisplay appends
        /// to it.
        /// </summary>
        private List<PointDisplay> _pointsToDisplay = new List<PointDisplay>();
        private PointDisplay bonusDisplay;
        private LetterMunch.Screens.PlayScreenState _screenState;
        public Texture2D PointsSpriteSheet;
        /// <summary>
        /// Where the word's points group starts; the bonus and time groups are laid out from it.
        /// </summary>
        public Vector2 PointsBasePosition = new Vector2(580, 470);
        /// <summary>
        /// Position for the next bonus; after the bonus loop it is where the time group goes.
        /// </summary>
        private Vector2 _bonusBasePosition;
        private PointDisplay timeAddedDisplay;

        /// <summary>
        /// Must be assigned before AddScoredWord, AddTimeTileTimeDisplay or PlayBadWordSound, since
        /// each reads a sound from it.
        /// </summary>
        public ScoredWordSoundManager WordSoundManager { get; set; }

        private class GroupedSpriteSheetTexture : SpriteSheetTexture
        {
            /// <summary>
            /// Position relative to the group origin, added to AnimationPosition in
            /// PointDisplay.Update.
            /// </summary>
            public Vector2 OffsetFromFirst;
        }


        public ScoredWordPointsManager(LetterMunch.Screens.PlayScreenState screenState)
        {
            _screenState = screenState;
        }

        public void AddScoredWord(ScorerWord scoredWord)
        {
            // Groups still animating from an earlier word or time tile are dropped, not finished.
            _pointsToDisplay.Clear();

            wordPointsDisplay = new PointDisplay()
            {
                Points = scoredWord.Points.ToString(),
                Sprites = GetPointTextures(scoredWord.Points.ToString()),
                Alive = true,
                AnimationPosition = PointsBasePosition, 
                Sound= WordSoundManager.GoodWord,
            };
            wordPointsDisplay.Animations.Add(new FadeAnimation(30));
            wordPointsDisplay.Animations.Add(new MoveAnimation(0, new Vector2(160, -50)));

            _pointsToDisplay.Add(wordPointsDisplay);

            // Each bonus sits 50 right of and 50 above the previous one: from the default base
            // (580, 470) the first bonus is at (630, 420) and the second at (680, 370).
            Vector2 offsetPostionPerBonus = new Vector2(50, -50);

            _bonusBasePosition = PointsBasePosition + offsetPostionPerBonus;

            // Delays accumulate 30 updates apart: the word points have none, the bonuses get 30,
            // 60, 90 and so on.
            int delay = 30;
            int previousDelay = 0;
            foreach(var bonus in scoredWord.Bonuses)
            {
                bonusDisplay = new PointDisplay()
                {
                    Points = bonus.Points.ToString(),
                    Sprites = GetBonusTextures(bonus),
                    Alive = true,
                    AnimationPosition = _bonusBasePosition,
                    Sound = WordSoundManager.Bonus,
                    Delay = previousDelay + delay,
                };

                // Carried forward so the next bonus, and finally the time group, start later.
                previousDelay = bonusDisplay.Delay;

                _bonusBasePosition += offsetPostionPerBonus;

                bonusDisplay.Animations.Add(new FadeAnimation(30));
                bonusDisplay.Animations.Add(new MoveAnimation(0, new Vector2(0, -50)));

                _pointsToDisplay.Add(bonusDisplay);
            }

            // The time group takes the next bonus slot and delay step: with two bonuses it sits at
            // (730, 320) with delay 90, and with none at (630, 420) with delay 30.
            timeAddedDisplay = new PointDisplay()
            {
                Points = scoredWord.TimeToAdd.ToString(),
                Sprites = GetTimeTextures(scoredWord.TimeToAdd),
                Alive = true,
                AnimationPosition = _bonusBasePosition,
                Sound = WordSoundManager.TimeAdded,
                Delay = previousDelay + delay,
            };

            timeAddedDisplay.Animations.Add(new TimeFadeAnimation(30, scoredWord.TimeToAdd));
            timeAddedDisplay.Animations.Add(new MoveAnimation(0, new Vector2(0, -50)));

            _pointsToDisplay.Add(timeAddedDisplay);
        }

        public void Update(GameTime gameTime)
        {
            // Dead groups stay in the list until the next AddScoredWord clears it.
            foreach (var point in _pointsToDisplay.Where(p => p.Alive))
                point.Update();
        }

        public void Draw(SpriteBatch batch)
        {
            if (_pointsToDisplay.Count() == 0)
                return;

            // Groups still waiting out their delay are skipped; multiplying the color by Opacity
            // scales every channel, which fades the sprites.
            foreach (var point in _pointsToDisplay.Where(p => p.Alive && p.Delay <= 0))
                point.Sprites.ForEach(s =>
                    batch.Draw(s.SourceTexture, s.DestinationRectangle, s.SourceRectangle, point.Color * point.Opacity));
        }


        /// <summary>
        /// Appends a time group at a fixed position with no delay, so it starts on the next Update
        /// alongside any groups still running.
        /// </summary>
        public void AddTimeTileTimeDisplay(int secondsToAdd)
        {
            timeAddedDisplay = new PointDisplay()
            {
                Sprites = GetTimeTextures(secondsToAdd),
                Alive = true,
                AnimationPosition = new Vector2(160, 560),
                Sound =  secondsToAdd > 0? WordSoundManager.TimeAdded:WordSoundManager.TimeRemoved,
            };

            timeAddedDisplay.Animations.Add(new TimeFadeAnimation(30, secondsToAdd));
            timeAddedDisplay.Animations.Add(new MoveAnimation(0, new Vector2(0, -50)));

            _pointsToDisplay.Add(timeAddedDisplay);
        }

        public void PlayBadWordSound()
        {
            WordSoundManager.BadWord.Play(SoundManager.SoundEffectVolume,0,0);
        }

        /// <summary>
        /// One sprite per character, each moved right by its width minus 7 so digits overlap
        /// slightly, then the points label. For "25" with 30-pixel digits: '2' at x 0, '5' at x 23,
        /// label at (46, 4).
        /// </summary>
        private List<GroupedSpriteSheetTexture> GetPointTextures(string points)
        {
            var textures = new List<GroupedSpriteSheetTexture>();

            Vector2 offset = new Vector2(0, 0);

            for (var i = 0; i < points.Length; i++)
            {
                var digit = points[i].ToString();

                // Zero is the fallback, so any character other than 1 to 9, such as a minus sign,
                // shows the zero sprite.
                var sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture0;

                if (digit == "1")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture1;
                if (digit == "2")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture2;
                if (digit == "3")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture3;
                if (digit == "4")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture4;
                if (digit == "5")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture5;
                if (digit == "6")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture6;
                if (digit == "7")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture7;
                if (digit == "8")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture8;
                if (digit == "9")
                    sourceTexture = _screenState.TextureManager.PointsSpriteSheetTexture9;

                AddSpriteSheetTexture(textures, sourceTexture, offset);

                // The step is taken after adding, so the first digit sits at the group origin.
                offset += new Vector2(sourceTexture.SourceRectangle.Width - 7, 0);
            }

            var pointsTexture = _screenState.TextureManager.PointsSpriteSheetTexturePoints;

            AddSpriteSheetTexture(textures, pointsTexture, offset + new Vector2(0,4));

            return textures;
        }

        /// <summary>
        /// Builds a plus sign at the origin, then the bonus digits, then the bonus's own texture.
        /// </summary>
        private List<GroupedSpriteSheetTexture> GetBonusTextures(BonusContent bonusContent)
        {
            var textures = new List<GroupedSpriteSheetTexture>();

            var plusTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Plus;

            AddSpriteSheetTexture(textures, plusTexture, Vector2.Zero);

            string points = bonusContent.Points.ToString();

            Vector2 offset = new Vector2(0, 0);

            for (var i = 0; i < points.Length; i++)
            {
                var digit = points[i].ToString();

                var sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Zero;

                if (digit == "1")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.One;
                if (digit == "2")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Two;
                if (digit == "3")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Three;
                if (digit == "4")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Four;
                if (digit == "5")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Five;
                if (digit == "6")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Six;
                if (digit == "7")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Seven;
                if (digit == "8")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Eight;
                if (digit == "9")
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Nine;

                // The step is taken before adding, so the first digit already sits one step right
                // of the plus: a 30-pixel digit lands at x 23.
                offset += new Vector2(sourceTexture.SourceRectangle.Width - 7, 0);

                AddSpriteSheetTexture(textures, sourceTexture, offset);
            }
            
            // Fixed at (50, 37) however many digits come before it.
            AddSpriteSheetTexture(textures, bonusContent.Texture, new Vector2(50, 37));

            return textures;
        }

        private List<GroupedSpriteSheetTexture> GetTimeTextures(int secondsToAdd)
        {
            var textures = new List<GroupedSpriteSheetTexture>();

            // Zero counts as plus time and gets the blue plus sign and blue digits.
            bool isPlusTime = secondsToAdd > -1;

            var signTexture = _screenState.TextureManager.BonusSpriteSheetTextures.PlusBlue;
            
            if (!isPlusTime)
                signTexture = _screenState.TextureManager.BonusSpriteSheetTextures.MinusRed;

            AddSpriteSheetTexture(textures, signTexture, Vector2.Zero);

            var digits = secondsToAdd.ToString();

            // The sign sprite already shows the sign, so the minus is stripped before mapping: -15
            // becomes "15" drawn in red.
            digits = digits.Replace("-", "");
            
            Vector2 offset = new Vector2(0, 0);

            // The seconds label follows its own track from (18, 22), moving by width plus 2 per
            // digit: two 20-pixel digits put it at (62, 22).
            Vector2 secondsOffset = new Vector2(18, 22);

            for (var i = 0; i < digits.Length; i++)
            {
                var digit = digits[i].ToString();

                var sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.ZeroBlue;

                if (!isPlusTime)
                    sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.ZeroRed;
                
                if (digit == "1")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.OneBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.OneRed;
                }
                if (digit == "2")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.TwoBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.TwoRed;
                }
                if (digit == "3")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.ThreeBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.ThreeRed;
                }
                if (digit == "4")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.FourBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.FourRed;
                }
                if (digit == "5")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.FiveBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.FiveRed;
                }
                if (digit == "6")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.SixBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.SixRed;
                }
                if (digit == "7")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.SevenBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.SevenRed;
                }
                if (digit == "8")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.EightBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.EightRed;
                }
                if (digit == "9")
                {
                    if (isPlusTime)
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.NineBlue;
                    else
                        sourceTexture = _screenState.TextureManager.BonusSpriteSheetTextures.NineRed;
                }

                // As with bonus digits, the step comes first, so the first digit starts one step
                // right of the sign.
                offset += new Vector2(sourceTexture.SourceRectangle.Width - 7, 0);

                AddSpriteSheetTexture(textures, sourceTexture, offset);

                secondsOffset += new Vector2(sourceTexture.SourceRectangle.Width + 2, 0);
            }

            var secondsTexture = _screenState.TextureManager.BonusSpriteSheetTextures.Seconds;

            AddSpriteSheetTexture(textures, secondsTexture, secondsOffset);

            return textures;
        }

        /// <summary>
        /// The destination rectangle set here is relative to the group; PointDisplay.Update
        /// replaces it with the screen position on its first active frame.
        /// </summary>
        private void AddSpriteSheetTexture(List<GroupedSpriteSheetTexture> textures, LoadedSpriteSheetTexture sourceTexture, Vector2 offset)
        {
            textures.Add(new GroupedSpriteSheetTexture
            {
                DestinationRectangle = new Rectangle((int)offset.X, (int)offset.Y, sourceTexture.SourceRectangle.Width, sourceTexture.SourceRectangle.Height),
                SourceTexture = sourceTexture.Texture,
                SourceRectangle = sourceTexture.SourceRectangle,
                OffsetFromFirst = offset
            });
        }
    }
}
