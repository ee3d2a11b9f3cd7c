/*
 * Runs the main game: the constructor loads every asset and builds the game objects, and each
 * frame Update and Draw drive them. Update reads muncher input, starts and pauses the music and
 * handles game over and pause. On a frame that goes ahead, it removes killed objects, counts
 * frames towards the next rain, and updates a snapshot of the screen's objects and the
 * TileListManager objects. It then counts the scoreboard clock down and returns finished tiles to
 * their pools. State is shared through the PlayScreenState passed to most objects and through the
 * static Scoreboard and TileListManager, which InitScreen resets. Reset clears the object list and
 * runs InitScreen again to start a new game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using LetterMunch.GameObjects;
using LetterMunch.Helpers;
using LetterMunch.Scoring;
using LetterMunch.TextureManagers;
using LetterMunch.GameObjects.Weather;
using LetterMunch.Inputs;
using LetterMunch.Rainmaker;
using ScreenInputAction = LetterMunch.Inputs.GameActions.ScreenInputAction;

namespace LetterMunch.Screens
{
    /// <summary>
    /// This screen is the main game play loop.
    /// </summary>
    public class PlayScreen : Screen 
    {
        #region Variables
        /// <summary>
        /// This screen manages the tile collision word comparison as every tile lands.
        /// </summary>
        private TileCollisionManager _tileCollisionManager;

        /// <summary>
        /// The muncher is collecting the tilt tiles.
        /// </summary>
        private Muncher muncher;

        /// <summary>
        /// List of tiles that the muncher has caught.
        /// </summary>
        private List<Tile> munchTiles = new List<Tile>();

        /// <summary>
        /// Manages the objects that collide with each other
        /// </summary>
        private CollisionDetector collisionDetector = new CollisionDetector();

        /// <summary>
        /// The small circle tile that is dropped when the sphincter closes.
        /// </summary>
        public NewTileQueue NewTileQueue;

        /// <summary>
        /// The expels (poops) tiles to allow tiles in the queue to add to the tray.
        /// </summary>
        public Sphincter Sphincter;

        /// <summary>
        /// The tray that the player picks tiles from to build words.
        /// </summary>
        private WordTray _wordTray;

        /// <summary>
        /// The container for the textures used in the play screen.
        /// </summary>
        public PlayScreenTextureManager TextureManager;

        /// <summary>
        /// List of tiles that are current in the screen running down the screen.
        /// </summary>
        private List<Sprite> collisionTiles = new List<Sprite>();

        /// <summary>
        /// Gets or sets the ground texture
        /// </summary>
        private Texture2D ground;

        /// <summary>
        /// Used to test the tilt tiles for scoring.
        /// </summary>
        private StringBuilder _testWord = new StringBuilder();

        /// <summary>
        /// Score font.
        /// </summary>
        private SpriteFont scoreFont;

        /// <summary>
        /// Testing animation.
        /// </summary>
        private Texture2D maskTexture;

        /// <summary>
        /// Temp generic texture.
        /// </summary>
        private Texture2D _genericTexture;

        /// <summary>
        /// Temp yellow generic texture.
        /// </summary>
        private Texture2D _genericYellowTexture;

        /// <summary>
        /// Mask around the ground.
        /// </summary>
        private Texture2D _groundMask;

        /// <summary>
        /// Stomach mask on the left.
        /// </summary>
        private Texture2D _stomachLeftMask;

        /// <summary>
        /// Stomach mask on the right.
        /// </summary>
        private Texture2D _stomachRightMask;

        /// <summary>
        /// Background music.
        /// </summary>
        public SoundEffect backgroundMusic;

        /// <summary>
        /// Music instance.
        /// </summary>
        public SoundEffectInstance musicInstance;

        /// <summary>
        /// True if music is playing.
        /// </summary>
        private bool musicPlaying = false;

        /// <summary>
        /// Collision detector.
        /// </summary>
        private CollisionDetector _detector;

        /// <summary>
        /// Selector over the tray.
        /// </summary>
        private TraySelector _selector;

        /// <summary>
        /// Shares all gameplay information.
        /// </summary>
        private PlayScreenState _screenState;

        /// <summary>
        /// Mask on the sphincter opening.
        /// </summary>
        private Texture2D _sphincterMask;


        /// <summary>
        /// Testing poop in the sphincter.
        /// </summary>
        private Texture2D _sphincterSmall;

        /// <summary>
        /// Mask of the when the sphincter closes.
        /// </summary>
        private Texture2D _sphincterMaskEnd;

        /// <summary>
        /// Used to trigger the rcloud to rain tiles.
        /// </summary>
        private RainmakerTest _rainmaker;

        /// <summary>
        /// Background texture.
        /// </summary>
        private Texture2D background;

        /// <summary>
        /// Scoreboard texture.
        /// </summary>
        private Texture2D _scoreboard;

        /// <summary>
        /// Keeps track of time between rain falling.
        /// </summary>
        private int rainTimer = 0;

        /// <summary>
        /// The rain cloud falls down from the top of the screen.
        /// </summary>
        private RainCloud _rainCloud;

        /// <summary>
        /// True if game is paused.
        /// </summary>
        private bool _paused;

        /// <summary>
        /// Manages the points animations for score.
        /// </summary>
        private ScoredWordPointsManager _pointsManager;

        /// <summary>
        /// The sky layer top that flys by on the background.
        /// </summary>
        private CloudLayer1 _topCloudLayer;

        /// <summary>
        /// The sky layer bottom that flys by on the background.
        /// </summary>
        private CloudLayer1 _bottomCloudLayer;

        /// <summary>
        /// True if music is paused.
        /// </summary>
        private bool musicPaused = false;

        /// <summary>
        /// Shows a shadow behind the scoreboard time.
        /// </summary>
        private ShadowText _timeShadow;


        /// <summary>
        /// Notifies screen when game is paused.
        /// </summary>
        public EventHandler GamePaused;

        /// <summary>
        /// True when the time has run out.
        /// </summary>
        private bool _gameOver;

        /// <summary>
        /// True on the first update after the screen was initialized.
        /// </summary>
        private bool isFirstUpdate;

        /// <summary>
        /// Objects that are updated in the current frame.
        /// </summary>
        public List<GameObject> _objectsToUpdate;

        /// <summary>
        /// Last display time that played the clock tick.
        /// </summary>
        private string _lastDisplayTime;

        /// <summary>
        /// Game time of the current frame.
        /// </summary>
        private GameTime _gameTime;

        /// <summary>
        /// Total elapsed milliseconds.
        /// </summary>
        private int elapsedTime;

        #endregion
        /// <summary>
        /// The update list is created here, not in InitScreen, so Reset keeps the same list object;
        /// InitScreen runs last, after the input mapper and screen manager are set.
        /// </summary>
        public PlayScreen(Game game, ScreenManager screenManager) : base(game)
        {
            InputActionMapper = new PlayScreenInputMapper();
            ScreenManager = screenManager;
            this._objectsToUpdate = new List<GameObject>();
            this.InitScreen();
        }

        /// <summary>
        /// Creates instances and assigns textures.
        /// </summary>
        private void InitScreen()
        {
            // Runs from the constructor and again from Reset; because Reset clears GameObjects
            // first, the adds below do not pile up duplicates across games.
            background = content.Load<Texture2D>("background8b");
            _scoreboard = content.Load<Texture2D>("scoreboard_notarget");
            maskTexture = content.Load<Texture2D>("mask");

            scoreFont = content.Load<SpriteFont>(@"Fonts/Score");


            _genericTexture = content.Load<Texture2D>("empty_slot");
            _genericYellowTexture = content.Load<Texture2D>("yellow_texture");

            _sphincterMask = content.Load<Texture2D>("sphincter_mask");
            _sphincterSmall = content.Load<Texture2D>("sphincter_small");
            _sphincterMaskEnd = content.Load<Texture2D>("sphincter_mask_end");
            _groundMask = content.Load<Texture2D>("ground_mask");
            _stomachLeftMask = content.Load<Texture2D>("stomach_mask_left_large");
            _stomachRightMask = content.Load<Texture2D>("stomach_mask_right_large");
            
            backgroundMusic = content.Load<SoundEffect>(@"Sounds/theme3");
            // A new looping instance is made each time InitScreen runs, so after Reset the music
            // restarts from a fresh instance; the volume read here is read again only while the
            // music is paused.
            musicInstance = backgroundMusic.CreateInstance();
            musicInstance.Volume = SoundManager.MusicVolume;

            TextureManager = new PlayScreenTextureManager(content);

            Sphincter = new Sphincter();
            // All three sphincter sprites share one position; only the closed sprite starts
            // visible. The top and closed sprites sit at layer 300, above the sphincter mask at
            // 200, because Draw paints lower DrawLayerIndex values first.
            var sphincterPosition = new Vector2(162, 596);
            Sphincter.OpenSpriteTop = new GenericSprite(TextureManager.OpenSphincterTop.Texture)
            {
                Alive = false,
                Position = sphincterPosition,
                DrawLayerIndex = 300
            };
            Sphincter.OpenSpriteBottom = new GenericSprite(TextureManager.OpenSphincterBottom.Texture)
            {
                Alive = false,
                Position = sphincterPosition
            };
            Sphincter.ClosedSprite = new GenericSprite(TextureManager.ClosedSphincter.Texture)
            {
                Alive = true,
                Position = sphincterPosition,
                DrawLayerIndex = 300
            };
            Sphincter.OpenEffect = content.Load<SoundEffect>(@"Sounds/sphincter_pop");

            // The sphincter and each of its sprites are added as separate entries, so the
            // per-frame loop in Update updates every one of them.
            this.GameObjects.Add(Sphincter);
            this.GameObjects.Add(Sphincter.OpenSpriteBottom);
            this.GameObjects.Add(Sphincter.OpenSpriteTop);
            this.GameObjects.Add(Sphincter.ClosedSprite);

            // The state must exist before NewTileQueue, the muncher, the points manager, the word
            // tray, the selector and TileListManager.Init, since each of them is handed this
            // object below.
            _screenState = new PlayScreenState(this);

            NewTileQueue = new NewTileQueue(_screenState);
            // The queue is kept both on the screen and on the shared state, so objects that hold
            // only the state can reach it.
            _screenState.NewTileQueue = NewTileQueue;

            // Muncher mouth close/open animation list
            List<MuncherTexture> muncherTextures = new List<MuncherTexture>(); 
            // The closed frame has two destroy zones: 1x145 vertical strips at x offsets 4 and
            // 106. The open frame has four: vertical strips at 4 and 175, plus two 1-pixel-high
            // strips along the top edge.
            muncherTextures.Add(new MuncherTexture() { Texture = content.Load<Texture2D>("muncher_closed1"), 
                                                       EyesOffset = Settings.EyesOffsetClosed, 
                                                       DestroyZones = new List<CollisionZone> 
                                                       { 
                                                           new CollisionZone 
                                                           { 
                                                               // Each zone's Rectangle starts at 0,0, so here it
                                                               // sets only width and height, while Offset places
                                                               // the zone on the frame.
                                                               Rectangle = new Rectangle(0,0,1,145), 
                                                               Offset = new Vector2(4, 16), 
                                                               Name = "MuncherLeft" 
                                                           },
                                                           new CollisionZone 
                                                           { 
                                                               Rectangle = new Rectangle(0,0,1,145), 
                                                               Offset = new Vector2(106, 16), 
                                                               Name = "MuncherRight" 
                                                           }
                                                       } 
                                                     });
            muncherTextures.Add(new MuncherTexture() { Texture = content.Load<Texture2D>("muncher_open1"), 
                                                       EyesOffset = Settings.EyesOffsetOpen,
                                                       DestroyZones = new List<CollisionZone> 
                                                       { 
                                                           new CollisionZone 
                                                           { 
                                                               Rectangle = new Rectangle(0,0,1,145), 
                                                               Offset = new Vector2(4, 16), 
                                                               Name = "MuncherLeft" 
                                                           },
                                                           new CollisionZone 
                                                           { 
                                                               Rectangle = new Rectangle(0,0,14,1), 
                                                               Offset = new Vector2(4, 16), 
                                                               Name = "MuncherTopLeft" 
                                                           },
                                                           new CollisionZone 
                                                           { 
                                                               Rectangle = new Rectangle(0,0,74,1), 
                                                               Offset = new Vector2(100, 0), 
                                                               Name = "MuncherTopRight" 
                                                           },
                                                           new CollisionZone 
                                                           { 
                                                               Rectangle = new Rectangle(0,0,1,145), 
                                                               Offset = new Vector2(175, 0), 
                                                               Name = "MuncherRight" 
                                                           }
                                                       } 
                                                     });
            
            // Both eye sprites start hidden, and the closed eyes are the muncher's first current
            // eyes.
            muncher = new Muncher(muncherTextures);
            muncher.EyesClosed = new GenericSprite(TextureManager.EyesClosed.Texture)
            {
                Alive = false,
                TextureScale = 1f
            };
            muncher.EyesLeft = new GenericSprite(TextureManager.EyesLeft.Texture)
            {
                Alive = false,
                TextureScale = 1f
            };
            muncher.CurrentEyes = muncher.EyesClosed;
            muncher.BiteEffect = content.Load<SoundEffect>(@"Sounds/munch");
            muncher.PuffEffect = content.Load<SoundEffect>(@"Sounds/blip");
            muncher.ScreenState = _screenState;
            muncher.ZoneTexture_test = content.Load<Texture2D>("empty_slot");
            // The muncher is added after the sphincter sprites, so it updates after them in each
            // frame's loop.
            this.GameObjects.Add(muncher);

            // Add ground mask
            var groundMask = new GenericSprite(_groundMask);
            // The ground mask is drawn through the layer-sorted pass in Draw, with no layer index
            // set here.
            groundMask.Alive = true;
            groundMask.Color = Color.White;
            groundMask.Position = new Vector2(110, 489);
            groundMask.TextureScale = 1f;
            this.GameObjects.Add(groundMask);

            // Add sphincter mask 
            var sphincterMask = new GenericSprite(_sphincterMask);
            // Layer 200 places this mask under the sphincter's top and closed sprites, which use
            // 300.
            sphincterMask.Alive = true;
            sphincterMask.Color = Color.White;
            sphincterMask.Position = new Vector2(152, 591);
            sphincterMask.DrawLayerIndex = 200;
            this.GameObjects.Add(sphincterMask);

            // Scoreboard
            Scoreboard.HighScore = Player.HighScore;
            // Scoreboard is static, so every field is set again here: the score starts at 0, the
            // timer at Settings.ScoreboardStartTime, and the used words and targets start as new
            // empty lists. The high score is copied from Player.
            Scoreboard.UsedWordFont = content.Load<SpriteFont>("Fonts/Scoreboard_word");
            Scoreboard.ScoreFont = content.Load<SpriteFont>("Fonts/Score");
            Scoreboard.HighScoreFont = content.Load<SpriteFont>("Fonts/HighScore");
            Scoreboard.UsedWords = new List<Word>();
            Scoreboard.Timer = Settings.ScoreboardStartTime;
            Scoreboard.Score = 0;
            Scoreboard.TargetWords = new List<Target>();
            Scoreboard.TotalTimeInSeconds = 0;

            // The red shadowed text is used for the clock only while 11 seconds or fewer remain.
            _timeShadow = new ShadowText(Scoreboard.ScoreFont, new Color(232, 33, 42));

            #region Collision
            this._detector = new CollisionDetector();
            #endregion
            #region ScoredWordPointsManager
            // The points manager is stored back on the state, so objects that hold only the state
            // can add point displays; it must exist before the word tray below builds its Scorer.
            this._pointsManager = new ScoredWordPointsManager(this._screenState);
            this._pointsManager.WordSoundManager = new ScoredWordSoundManager(content);
            this._screenState.PointsManager = this._pointsManager;
            #endregion
            #region WordTray
            // The tray scores words through a Scorer tied to the same points manager and state;
            // the selector then wraps this tray.
            this._wordTray = new WordTray(this.TextureManager.WordTray.Texture, TextureManager, new Scorer(this._pointsManager, this._screenState));
            this._wordTray.ScreenState = this._screenState;
            this._selector = new TraySelector(content.Load<Texture2D>("selector2"), this._wordTray);
            this._selector.ScreenState = this._screenState;
            // The queue, selector and tray are updated each frame in the order they are added
            // here.
            this.GameObjects.Add(NewTileQueue);
            this.GameObjects.Add(this._selector);
            this.GameObjects.Add(_wordTray);
            // The static tile lists are set up again with the new state on every InitScreen,
            // including after Reset.
            TileListManager.Init(this._screenState);
            #endregion
            #region RainCloud
            // The rain cloud is given this screen; MotherNature calls its Rain method on the frame
            // counter's schedule.
            this._rainCloud = new RainCloud(this);
            #endregion
            #region Clouds
            // The cloud layers are kept out of GameObjects: Update updates them directly, and Draw
            // paints the bottom layer before all sprites and the top layer after them.
            var cloudFactory = new CloudFactory(TextureManager);
            _topCloudLayer = cloudFactory.CreateTopLayer();
            _bottomCloudLayer = cloudFactory.CreateBottomLayer();
            #endregion
            #region TileCollisionManager
            this._tileCollisionManager = new TileCollisionManager();
            #endregion
            // While this is true, Update skips the game-over and pause block, so the first frame
            // after InitScreen always runs fully.
            isFirstUpdate = true;
        }

        public override void Update(GameTime time)
        {
            // Check for left or right input actions
            if (InputActionMapper.Actions.Contains(ScreenInputAction.PlayScreen_MuncherLeft))
            {
                // Movement input is applied before the game-over and pause checks, so it runs on
                // every call to Update.
                muncher.MoveLeft();
            }
            if (InputActionMapper.Actions.Contains(ScreenInputAction.PlayScreen_MuncherRight))
            {
                muncher.MoveRight();
            }
            // Starts the music on the first Update instead of in the constructor, and starts it
            // again after a game over or a new game has stopped it.
            if (!musicPlaying)
            {
                // Play happens only while musicPlaying is false, which is its starting value and
                // is set again by game over and by Reset.
                this.musicInstance.IsLooped = true;
                this.musicInstance.Play();
                this.musicPlaying = true;
            }
            _gameTime = time;
            if (!this.isFirstUpdate)
            {
                // _gameOver was set by the countdown on an earlier frame. This path records any
                // new high score, stops the music and switches to the game over screen, then
                // returns before any object updates. _gameOver stays true until Reset.
                if (this._gameOver)
                {
                    if (Scoreboard.Score > Scoreboard.HighScore) 
                    {
                        Scoreboard.HighScore = Scoreboard.Score;
                    }
                    this.musicPlaying = false;
                    this.musicInstance.Stop();
                    this.ScreenManager.EnableScreen(this.ScreenManager.GameOverScreen);
                    return;
                }
                // Pause lasts only for frames in which the pause action is present; musicPaused
                // copies the flag so that the music block below knows to act.
                if (InputActionMapper.Actions.Contains(ScreenInputAction.PlayScreen_Pause))
                {
                    this._paused = true;
                    this.musicPaused = this._paused;
                    this.ScreenManager.EnableScreen(this.ScreenManager.PauseScreen);
                }
                else
                {
                    this._paused = false;
                }
                // While musicPaused is set, the volume is refreshed from SoundManager. On a frame
                // with the pause action, the music is paused; on the next frame without it, the
                // music resumes and musicPaused is cleared.
                if (this.musicPaused)
                {
                    this.musicInstance.Volume = SoundManager.MusicVolume;
                    if (!this._paused)
                    {
                        this.musicInstance.Resume();
                        this.musicPaused = false;
                    }
                    else
                    {
                        this.musicInstance.Pause();
                    }
                }
                // A paused frame stops here, so no object updates, no rain and no countdown happen
                // while paused.
                if (this._paused)
                {
                    return;
                }
            }
            // REMOVE GAME OBJECTS
            for (int i = this.GameObjects.Count - 1; i >= 0; i--)
            {
                // The loop walks backward so that RemoveAt does not shift entries it has not yet
                // visited; with five objects, removing index 3 leaves 0 to 2 untouched.
                if (this.GameObjects[i].Kill)
                    this.GameObjects.RemoveAt(i);
            }
            // rainTimer counts Update calls, not milliseconds, so the rain rate depends on the
            // frame rate.
            this.rainTimer++;
            this.MotherNature();
            // Tile collisions are processed before any object updates this frame.
            this._tileCollisionManager.Update();
            // LOAD UPDATE OBJECTS
            for (int i = 0; i < this.GameObjects.Count; i++)
            {
                // Objects are copied into a separate list, so adds and removals made during the
                // updates below do not change the list being looped over. Killed objects are
                // removed at the start of the next frame.
                this._objectsToUpdate.Add(this.GameObjects[i]);
            }
            for (int i = 0; i < TileListManager.CurrentGameObjects.Count; i++)
            {
                this._objectsToUpdate.Add(TileListManager.CurrentGameObjects[i]);
            }
            // LOOP
            for (int i = 0; i < this._objectsToUpdate.Count; i++)
            {
                this._objectsToUpdate[i].Update(time);
            }
            // The points display and both cloud layers update after all game objects.
            this._pointsManager.Update(this._gameTime);
            this._topCloudLayer.Update(_gameTime);
            this._bottomCloudLayer.Update(_gameTime);
            this.elapsedTime += (int)time.ElapsedGameTime.TotalMilliseconds;
            
            // Cleared only after a full frame, so early returns above leave the first-update skip
            // in place.
            this.isFirstUpdate = false;

            // COUNT DOWN TIMER
            Scoreboard.Timer -= time.ElapsedGameTime.TotalSeconds;
            // UpdateScoreboardTime rebuilds the clock text from the Timer value just reduced by
            // this frame's seconds.
            UpdateScoreboardTime();
            // The game ends once the clock reads 0:00, which happens while Timer is still under
            // one second. For example, 0.4 gives 0 minutes and 0 seconds, so "0" and "00". The
            // horn plays now, and the game-over path runs on the next Update.
            if (_scoreboardMinutes == "0" && _scoreboardSeconds == "00")
            {
               this._gameOver = true;
               SoundManager.Horn.Play(SoundManager.SoundEffectVolume, 0, 0);
            }
            // Total play time grows only on frames that reach the countdown, so paused frames are
            // not counted.
            Scoreboard.TotalTimeInSeconds += time.ElapsedGameTime.TotalSeconds; 
            // In the last 11 seconds, a tick plays each time Scoreboard.DisplayTime differs from
            // the value seen on the last frame, except when it reads "0:00", where the horn plays
            // instead.
            if (Scoreboard.Timer <= 11) 
            {
                if (_lastDisplayTime != Scoreboard.DisplayTime && Scoreboard.DisplayTime != "0:00") 
                {
                    SoundManager.ClockTick.Play(SoundManager.SoundEffectVolume, 0, 0);
                }
                _lastDisplayTime = Scoreboard.DisplayTime;
            }
            // Tiles leave DestroyList from the front until one still has a Movement; the break
            // makes that tile and every tile after it wait for a later frame. LetterTiles go to
            // the letter pool and all other tiles to the action pool.
            for (int i = 0; i < TileListManager.DestroyList.Tiles.Count; i++)
            {
                if (TileListManager.DestroyList.Tiles[i].Movement != null)
                {
                    break;
                }
                if (TileListManager.DestroyList.Tiles[i] is LetterTile)
                {
                    TileListManager.Transfer(
                        TileListManager.DestroyList.Tiles[i],
                        TileListManager.DestroyList,
                        TileListManager.LetterPoolList);
                } 
                else 
                {
                    TileListManager.Transfer(
                        TileListManager.DestroyList.Tiles[i],
                        TileListManager.DestroyList,
                        TileListManager.ActionPoolList);
                }
            }

            // The per-frame lists are emptied at the end of a full frame; early returns happen
            // before they are filled, so they are already empty then.
            this._objectsToUpdate.Clear();
            this.munchTiles.Clear();
            this.collisionTiles.Clear();
        }
        
        /// <summary>
        /// Fake words for the test toolbox.
        /// </summary>
        public void testMe()
        {
            // Setting Length to 0 empties the builder, so each call leaves exactly the three
            // letters.
            this._testWord.Length = 0;
            this._testWord.Append(new char[] { 'w', 'h', 'o' });
        }

        /// <summary>
        /// Time for the scoreboard.
        /// </summary>
        private string _scoreboardMinutes = "0";
        private string _scoreboardColon = ":";
        /// <summary>
        /// This one builder is refilled on every update, and Draw reads it for the clock.
        /// </summary>
        private StringBuilder _scoreboardTime = new StringBuilder();
        /// <summary>
        /// Builds the clock text from the remaining seconds, making new minute and second strings
        /// only when the values differ from the last call. For example, a Timer of 65.7 gives 1
        /// minute and 5 seconds, so "1" and "5", padded to "1:05".
        /// </summary>
        private void UpdateScoreboardTime()
        {
            var ts = TimeSpan.FromSeconds(Scoreboard.Timer);
            if (ts.Minutes != _lastScoreboardTimeMinutes)
                _scoreboardMinutes = ts.Minutes.ToString();
            if (ts.Seconds != _lastScoreboardTimeSeconds)
            {
                _scoreboardSeconds = ts.Seconds.ToString();
                // A Timer just below zero, such as -1.5, gives -1 seconds, which is shown as "00"
                // instead of a negative number.
                if (ts.Seconds < 0) _scoreboardSeconds = "00";
            }
            // Single-digit seconds get a leading zero; strings that are already two digits pass
            // through unchanged.
            if (_scoreboardSeconds.Length == 1)
                _scoreboardSeconds = "0" + _scoreboardSeconds;
            _scoreboardTime.Length = 0;
            _scoreboardTime.Append(_scoreboardMinutes + _scoreboardColon + _scoreboardSeconds);
            // These values feed the change checks on the next call.
            _lastScoreboardTimeMinutes = ts.Minutes;
            _lastScoreboardTimeSeconds = ts.Seconds;
        }

        #region Scoreboard
        private int _lastScoreboardTimeSeconds;
        private int _lastScoreboardTimeMinutes;
        private string _scoreboardSeconds;
        /// <summary>
        /// Reused on each Draw after being cleared.
        /// </summary>
        private List<Sprite> _drawBatch = new List<Sprite>();
        private string _usedWordText;
        private string _usedWordScore;
        private string _usedWordTimesUsed;
        #endregion
        /// <summary>
        /// Painting order: the background, the bottom clouds, the live sprites and tiles sorted by
        /// layer, the top clouds, the scoreboard and used words, the points display, and finally
        /// the stomach masks over everything.
        /// </summary>
        public override void Draw(SpriteBatch batch)
        {
            batch.Draw(background, new Vector2(0, 0), Color.White);
            this._bottomCloudLayer.Draw(batch);
            this._drawBatch.Clear();
            for (int i = 0; i < Sprites.Count; i++)
            {
                if (Sprites[i].Alive)
                    this._drawBatch.Add(Sprites[i]);
            }
            for (int i = 0; i < TileListManager.CurrentGameObjects.Count; i++)
            {
                if (TileListManager.CurrentGameObjects[i].Alive)
                    this._drawBatch.Add(TileListManager.CurrentGameObjects[i]);
            }

            // OrderBy is stable, so items with equal DrawLayerIndex keep their collection order:
            // screen sprites first, then tiles, in list order.
            foreach (var s in _drawBatch.OrderBy(s=>s.DrawLayerIndex))
            {
                s.Draw(batch);
            }

            this._topCloudLayer.Draw(batch);

            batch.Draw(_scoreboard, new Vector2(883, 60), Color.White);
            batch.DrawString(Scoreboard.ScoreFont, Helpers.StringHelper.FormatScore(Scoreboard.Score), new Vector2(925, 184), Color.White);
            batch.DrawString(Scoreboard.HighScoreFont, Helpers.StringHelper.FormatScore(Scoreboard.HighScore), new Vector2(1010, 246), Color.White);
            var timeColor = Color.White;
            // The last 11 seconds are drawn with the red shadow, the same threshold that starts
            // the clock ticks in Update.
            if (Scoreboard.Timer <= 11)
            {
                _timeShadow.Draw(batch, _scoreboardTime.ToString(), new Vector2(925, 112));
            }
            else
            {
                batch.DrawString(Scoreboard.ScoreFont, _scoreboardTime, new Vector2(925, 112), timeColor);
            }
            // The first used word is drawn at y 346, and each later row 24 pixels lower. At most
            // 12 words are shown, with word, score and times used at x 925, 1005 and 1085.
            Vector2 usedWordTextPosition = new Vector2(925, 322);
            usedWordTextPosition += new Vector2(0, 24);
            foreach (Word usedWord in Scoreboard.UsedWords.Take(12)) 
            {
                _usedWordText = usedWord.Text;
                _usedWordScore = usedWord.Score.ToString();
                _usedWordTimesUsed = usedWord.TimesUsed.ToString();
                batch.DrawString(Scoreboard.UsedWordFont, _usedWordText, usedWordTextPosition, Color.Pink);
                batch.DrawString(Scoreboard.UsedWordFont, _usedWordScore, usedWordTextPosition + new Vector2(80, 0), Color.Pink);
                batch.DrawString(Scoreboard.UsedWordFont, _usedWordTimesUsed, usedWordTextPosition + new Vector2(160, 0), Color.Pink);
                usedWordTextPosition += new Vector2(0, 24);
            }
            this._pointsManager.Draw(batch);
            // The stomach masks are drawn last, so they cover any tile under them.
            batch.Draw(this._stomachLeftMask, new Vector2(107, 585), Color.White);
            batch.Draw(this._stomachRightMask, new Vector2(739, 585), Color.White);
        }
        /// <summary>
        /// Used to reset the screen back to play again.
        /// </summary>
        private void Reset()
        {
            // Stopping the music and clearing musicPlaying lets the next Update start it again.
            // InitScreen then reloads the assets, rebuilds the objects, resets the static
            // Scoreboard and tile lists, and sets isFirstUpdate.
            this._gameOver = false;
            this._paused = false; 
            this.rainTimer = 0;
            this.musicPlaying = false;
            this.musicInstance.Stop();
            this.GameObjects.Clear();
            this.InitScreen();
        }
        /// <summary>
        /// Starts a new game.
        /// </summary>
        public void StartGame()
        {
            // StartGame is the public way to start a new game; all the work happens in Reset.
            this.Reset();
        }
        /// <summary>
        /// Rainmaker method from screen manager.
        /// </summary>
        private void MotherNature()
        {
            // Rain falls when the frame count equals Settings.FallingTileFrequency exactly, and
            // the counter then restarts at 0, so rain comes once every that many full frames.
            if (this.rainTimer == Settings.FallingTileFrequency)
            {
                this._rainCloud.Rain();
                this.rainTimer = 0;
            }
        }
    }
}
