/*
 * Scrolls a layer of clouds left to right in fixed steps: Update only acts once the accumulated
 * milliseconds reach the speed given to the constructor, then moves each active cloud 0.75 pixels.
 * A cloud that passes the right edge of the screen is wrapped to just beyond the left edge and
 * queued as inactive, and the first queued cloud rejoins the active list once the last active
 * cloud's X reaches that queued cloud's MaxDistance. SetActiveClouds supplies the starting clouds
 * and Draw renders only the active ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects.Weather
{
    public class CloudLayer1
    {
        List<Cloud> _activeClouds;

        List<int> _cloudsToRemove;

        List<Cloud> _inactiveClouds;

        int _elapsedTime;

        int _speed;

        bool _moveClouds = false;

        int _cloudIndex;

        public CloudLayer1(int cloudSpeed)
        {
            _activeClouds = new List<Cloud>(7);
            _cloudsToRemove = new List<int>(7);
            _inactiveClouds = new List<Cloud>(7);

            _speed = cloudSpeed;
        }

        /// <summary>
        /// Appends to the active list without clearing it, so calling it twice keeps both sets.
        /// </summary>
        public void SetActiveClouds(List<Cloud> clouds)
        {
            for (int i = 0; i < clouds.Count; i++)
            {
                _activeClouds.Add(clouds[i]);
            }
        }
     

        public void Update(GameTime gameTime)
        {
            // The cast drops the fraction of each frame, so a 16.7 ms frame adds 16.
            _elapsedTime += (int)gameTime.ElapsedGameTime.TotalMilliseconds;

            if (_elapsedTime >= _speed)
            {
                _moveClouds = true;
                _elapsedTime = 0;
            }
            else
            {
                _moveClouds = false;
            }

            if (!_moveClouds)
                return;

            // push another cloud in
            if (_inactiveClouds.Count() > 0)
            {
                float position = _activeClouds.Last().Position.X;
                if (position >= _inactiveClouds[0].MaxDistance)
                {            
                    _activeClouds.Add(_inactiveClouds[0]);
                    _inactiveClouds.RemoveAt(0);
                }
            }


            _cloudIndex = 0;
            // move the clouds
            for (int i = 0; i < _activeClouds.Count; i++)
            {
                _activeClouds[i].Position.X += .75f;
                if (_activeClouds[i].Position.X > Settings.screenWidth)
                {
                    // Remove cloud
                    _cloudsToRemove.Add(_cloudIndex);
                    // push back into the clouds
                    _inactiveClouds.Add(_activeClouds[i]);
                    // Placing the cloud one texture width left of 0 makes it re-enter from fully
                    // off-screen.
                    _activeClouds[i].Position.X = -_activeClouds[i].Texture.Width;
                }
            }

            // remove clouds out of bounds
            for (int i = 0; i < _cloudsToRemove.Count; i++)
            {
                // Removal is done after the move loop so the active list isn't changed while it is
                // being walked.
                _activeClouds.RemoveAt(_cloudsToRemove[i]);
            }

            _cloudsToRemove.Clear();
        }

        public void Draw(SpriteBatch batch)
        {
            for (int i = 0; i < _activeClouds.Count; i++)
            {
                batch.Draw(_activeClouds[i].Texture,
                   _activeClouds[i].Position,
                   null,
                   _activeClouds[i].Color,
                   _activeClouds[i].RotationAngle,
                   Vector2.Zero,
                   _activeClouds[i].TextureScale,
                   SpriteEffects.None,
                   0f);

            }
        }
    }
}
