using System.Linq;
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects.Weather
{
    /// <summary>
    /// Allows a cloud to move from left to right on the screen.
    /// </summary>
    public class CloudMovement
    {
        private int _elapsedTime;
        private int _cloudSpeed;
        private int _desinationX = Settings.screenWidth;

        public CloudMovement(int speed)
        {
            this._cloudSpeed = speed;
        }
        /// <summary>
        /// Moves a cloud to the right x pixels during frequency.
        /// </summary>
        /// <param name="cloud"></param>
        /// <param name="gameTime"></param>
        public void Perform(Cloud cloud, GameTime gameTime)
        {
            // Moves 1 pixel each time more than _cloudSpeed ms have built up, so a larger speed
            // value gives a slower cloud.
            this._elapsedTime += (int)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (this._elapsedTime > this._cloudSpeed)
            {
                if (cloud.Position.X < this._desinationX)
                {
                    cloud.Position.X += 1;
                }
                else
                {
                    // Once past the right edge, the cloud is parked just off the left edge and
                    // marked dead, ready to be used again.
                    cloud.Alive = false;
                    cloud.Position = new Vector2(-cloud.Texture.Width, cloud.Position.Y);
                }
                // Leftover time is dropped, so the rate is at most 1 pixel per speed interval.
                this._elapsedTime = 0;
            }
        }
    }
}
