/*
 * Draws the scoreboard's display time in white at (925, 112) using the scoreboard font, and adds
 * up elapsed game time in Update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class Clock
    {
        private float currentScale = 1.0f;
        private float elapsedTime = 0f;

        public void Update(GameTime gameTime)
        {
            // Adds this frame's elapsed time in milliseconds. The total is never lowered in this
            // class, so it keeps growing from frame to frame.
            elapsedTime += (float) gameTime.ElapsedGameTime.TotalMilliseconds;
            if (elapsedTime >= 1000f)
            {
            }
        }

        public void Draw(SpriteBatch batch)
        {
            // This call uses currentScale, which stays 1.0 in this class. The next call draws the
            // same text at the same spot without a scale.
            batch.DrawString(Scoreboard.ScoreFont,
                Scoreboard.DisplayTime,
                new Vector2(925, 112),
                Color.White,
                0.0f,
                Vector2.Zero,
                currentScale,
                SpriteEffects.None,
                0.0f);

            batch.DrawString(Scoreboard.ScoreFont,
                Scoreboard.DisplayTime,
                new Vector2(925, 112),
                Color.White);
        }
    }
}
