using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using LetterMunch.GameObjects;
using LetterMunch.Inputs;

namespace LetterMunch.Screens
{
    /// <summary>
    /// The intro screen displayed when the game first launches.
    /// </summary>
    public class RenvirexScreen : Screen 
    {
        /// <summary>
        /// Display logo
        /// </summary>
        private Texture2D logo;

        /// <summary>
        /// Location of logo
        /// </summary>
        private Vector2 _logoPosition;

        /// <summary>
        /// Elapsed time
        /// </summary>
        private float _elapsedTime;

        /// <summary>
        /// True when fad eis complete
        /// </summary>
        private bool _fadeCompleted;

        /// <summary>
        /// Logo opacity
        /// </summary>
        private float _opacity = 1.0f;

        /// <summary>
        /// Create new instances and set variables
        /// </summary>
        /// <param name="game"></param>
        /// <param name="screenManager"></param>
        public RenvirexScreen(Game game, ScreenManager screenManager) : base(game)
        {
            this.ScreenManager = screenManager;
            this.InputActionMapper = new SelectScreenInputMapper();
            logo = content.Load<Texture2D>("renvirex_logo");
            // A 1280x720 screen centre is assumed, so the logo is centred by subtracting half its
            // size.
            int centerX = 640;
            int centerY = 360;
            this._logoPosition = new Vector2(centerX - logo.Width / 2, centerY - logo.Height / 2);
        }

        /// <summary>
        /// Update method.
        /// </summary>
        /// <param name="time"></param>
        public override void Update(GameTime time)
        {
            // The logo is held at full opacity for 5000 ms and then fades.
            this._elapsedTime += time.ElapsedGameTime.Milliseconds;
            if (this._elapsedTime > 5000)
            {
                // At 0.016 per frame, the fade takes about 63 frames; the switch to the next
                // screen is called every frame once the fade is complete.
                this.Fade();
                if (this._fadeCompleted)
                    this.ScreenManager.EnableScreen(this.ScreenManager.SelectScreen, true); 
            }
        }
        public override void Draw(SpriteBatch batch)
        {
            batch.Draw(logo, this._logoPosition, Color.White * this._opacity);
        }

       
        /// <summary>
        /// Fade the logo from the screen.
        /// </summary>
        private void Fade()
        {
            if (this._fadeCompleted)
                return;
            this._opacity -= 0.016f;
            if (this._opacity <= 0)
                this._fadeCompleted = true;
        }
    }
}
