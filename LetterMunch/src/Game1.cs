#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using LetterMunch;
using LetterMunch.Screens;
using LetterMunch.Inputs;
using LetterMunch.SavedData;

#endregion

namespace LetterMunch
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        public static StorageDevice storageDevice;
        public static PlayerIndex controllingPlayer;
        bool controllingPlayerSet;

        ScreenManager screenManager;

        TrialModeDisplay _trialMode;

        bool _initLogin = true;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // The title-safe rectangle in LoadContent is computed from this back buffer size, so
            // changing it moves every position based on Settings.titleSafeRect.
            graphics.PreferredBackBufferWidth = Settings.screenWidth;
            graphics.PreferredBackBufferHeight = 720;

            // The Guide calls and the SignedIn and SignedOut events below need gamer services,
            // which this component runs.
            Components.Add(new GamerServicesComponent(this));

            SignedInGamer.SignedIn += new EventHandler<SignedInEventArgs>(SignedInGamer_SignedIn);
            SignedInGamer.SignedOut += new EventHandler<SignedOutEventArgs>(SignedInGamer_SignedOut);
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Components, including gamer services, are initialized here before the screen manager
            // and storage handler that use them are created.
            base.Initialize();

            screenManager = new ScreenManager(this);
            screenManager.EnableScreen(screenManager.RenvirexScreen);

            try
            {
                StorageDevice.DeviceChanged += delegate(object o, EventArgs e)
                {
                    // A null device means saving is already off, so a change event then has
                    // nothing to clear.
                    if (storageDevice != null)
                    {
                        if (!storageDevice.IsConnected)
                        {
                            storageDevice = null;

                            // The Guide shows one message box at a time, so the warning is dropped
                            // rather than shown while the Guide is open.
                            if (!Guide.IsVisible)
                            {
                                // The storage device was removed; we should reacquire it the next time we attempt 
                                // to load a saved file.
                                string messageBoxTitle = "No Longer Saving";
                                string messageBoxText =
                                    "The device you were using to save no longer exists so saving automatically has been disabled.";
                                string[] messageBoxButtonText = { "Ok" };
                                // There is only one button and its result is ignored, so the
                                // callback just ends the call.
                                Guide.BeginShowMessageBox(messageBoxTitle, messageBoxText, messageBoxButtonText, 0,
                                                          MessageBoxIcon.Warning,
                                                          delegate(IAsyncResult result) { Guide.EndShowMessageBox(result); }, null);
                            }
                        }
                    }
                };
            }
            catch (Exception)
            {
                
            }

            // Needs the screen manager, so it must be created after it.
            _trialMode = new TrialModeDisplay(this.Content, screenManager);
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);
            // With 0.8 on a 1280x720 viewport the shift is 0.1, giving X 128, Y 72, width 1024 and
            // height 576.
            Settings.titleSafeRect = GetTitleSafeArea(0.8f);

            SoundManager.Init(Content);
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
            Content.Unload();
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // The first pad from One to Four pressing Start or A takes control, so the lower index
            // wins if two press in the same frame.
            if (!controllingPlayerSet)
            {
                for (PlayerIndex index = PlayerIndex.One; index <= PlayerIndex.Four; index++)
                {
                    if (GamePad.GetState(index).Buttons.Start == ButtonState.Pressed || GamePad.GetState(index).Buttons.A == ButtonState.Pressed)
                    {
                        controllingPlayer = index;
                        Player.ControllerIndex = index;
                        controllingPlayerSet = true;
                        break;
                    }
                }
            }

            if (controllingPlayerSet)
            {
                // While the controlling pad is disconnected, the warning is shown and every frame
                // returns early until it is answered.
                if (!GamePad.GetState(controllingPlayer).IsConnected)
                {
                    if (!Guide.IsVisible)
                    {
                        Guide.BeginShowMessageBox(controllingPlayer, "Not Connected!", "You are no longer connected...",
                                                  new[] {"Ok"},
                                                  0, MessageBoxIcon.Warning, delegate(IAsyncResult result)
                                                                                 {
                                                                                     Guide.EndShowMessageBox(result);
                                                                                     // Once the box is answered, the next pad to
                                                                                     // press Start or A takes control.
                                                                                     controllingPlayerSet = false;

                                                                                 }, null);
                    }
                    // Returning here skips screen, trial and component updates until the pad is
                    // connected again.
                    return;
                }
            }

            screenManager.Update(gameTime);

            if (Guide.IsTrialMode)
                _trialMode.Update(gameTime);

            // A save requested during the trial is written once after purchase, and the flag is
            // cleared so it is not written again.
            if (!Guide.IsTrialMode && TrialModeDisplay.SaveRequired)
            {
                SavedDataManager.SaveToStorageDevice();
                TrialModeDisplay.SaveRequired = false;
            }

            base.Update(gameTime);
        }

        /// <summary>
        /// This is called when the game should draw itself.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            this.GraphicsDevice.Clear(Color.Black);

            // Draw the sprite effect
            spriteBatch.Begin();

            //All logic to change the screens takes place within screenManager's Draw function.
            screenManager.Draw(spriteBatch);

            //Draw trial artwork last
            if (Guide.IsTrialMode)
                _trialMode.Draw(spriteBatch);

            spriteBatch.End();

            base.Draw(gameTime);
        }


        /// <summary>
        /// Returns a rectangle centred in the viewport, covering percent of its width and height.
        /// </summary>
        protected Rectangle GetTitleSafeArea(float percent)
        {
            Rectangle retval = new Rectangle(graphics.GraphicsDevice.Viewport.X,
                                             graphics.GraphicsDevice.Viewport.Y,
                                             graphics.GraphicsDevice.Viewport.Width,
                                             graphics.GraphicsDevice.Viewport.Height);
            // Calculate the percentage shift on both sides and update the rectangle.
            float p = (1.0f - percent)/2.0f;
            retval.X = (int) (p*retval.Width);
            retval.Y = (int) (p*retval.Height);
            retval.Width = (int) (percent*retval.Width);
            retval.Height = (int) (percent*retval.Height);
            return retval;
        }

        private void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
            // The first sign-in loads a gamer on any pad. Later sign-ins load only on the
            // controlling pad, so a first sign-in on that pad loads twice.
            if (_initLogin)
            {
                Player.LoadGamer(e.Gamer);
                _initLogin = false;
            }
            if (e.Gamer.PlayerIndex == Player.ControllerIndex)
                Player.LoadGamer(e.Gamer);
        }

        private void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            // Only the loaded gamer's sign-out clears it.
            if (e.Gamer == Player.Gamer)
                Player.Gamer = null;
        }
    }
}
