using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    /// <summary>
    /// Class for the target boxes that is displayed at the top of the screen to show a word 
    /// and the amount of points for completion.  
    /// </summary>
    public class Target : GameObject
    {
        /// <summary>
        /// The target word.
        /// </summary>
        public string Word;

        /// <summary>
        /// The amount of points to award when hitting this target.
        /// </summary>
        public int Points;

        /// <summary>
        /// Flagged when the word was comfirmed to made for a target.
        /// </summary>
        private bool _completed;

        /// <summary>
        /// Countdown timer that the word has to be completed within.
        /// </summary>
        private CountdownTimer _timer;

        /// <summary>
        /// Creates an instance that is off the screen.
        /// </summary>
        public Target()
        {
            this.Alive = false;
        }

        /// <summary>
        /// Called by the word tray for validation.
        /// </summary>
        public bool Completed
        {
            set { this._completed = value; }
            get { return this._completed; }
        }

        /// <summary>
        /// Countdown timer.
        /// </summary>
        public CountdownTimer Timer
        {
            get { return this._timer; }
            set { this._timer = value; }
        }

        /// <summary>
        /// Update method.
        /// </summary>
        /// <param name="gameTime"></param>
        public override void Update(GameTime gameTime)
        {
            if (!this.Alive)
                return;
            // A completed target is removed before its timer is checked, even if the timer has
            // also run out.
            if (this.Completed)
            {
                this.Remove();
                return;
            }
            // The Timer must be set before a live target updates, or this line throws a null
            // reference.
            if (!this.Timer.Tick(gameTime)) // Returns false if timer has finished
            {
                this.Remove();
            }
        }
        /// <summary>
        /// Checks the word to ensure that it is a target.
        /// </summary>
        /// <param name="word"></param>
        public void Validate(string word)
        {

        }
        /// <summary>
        /// Removes it from the screen.
        /// </summary>
        public void Remove()
        {
            // Kill lets PlayScreen remove the target from its game objects; it is also taken off
            // the scoreboard's target list.
            this.Alive = false;
            this.Kill = true;
            Scoreboard.TargetWords.Remove(this);
        }
    }
}
