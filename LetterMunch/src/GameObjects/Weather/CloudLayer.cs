/*
 * Holds a list of clouds, and each update revives a dead cloud once its neighbour is more than
 * that cloud's MaxDistance to its right. Cloud 0 is measured against the last cloud in the list
 * and every other cloud against the one before it, so the list wraps like a ring. For example,
 * with MaxDistance 100, a previous cloud at X 350 and this one at X 200, the gap is 150, so the
 * cloud is revived.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using LetterMunch.GameObjects.Weather;
using LetterMunch.Screens;

namespace LetterMunch.GameObjects.Weather
{
    public class CloudLayer : GameObject
    {
        List<Cloud> _clouds;

        public CloudLayer()
        {
            Clouds = new List<Cloud>();
        }

        public List<Cloud> Clouds
        {
            get { return _clouds; }
            set { _clouds = value; }
        }

        public int _rightmostCloudIndex = 0;

        public override void Update(GameTime gameTime)
        {
            Cloud cloud;

            // At least one cloud must be present, because an empty list makes Clouds[0] throw.
            if (!Clouds[0].Alive)
            {
                cloud = Clouds[0];

                if (cloud.MaxDistance < Clouds[Clouds.Count() - 1].Position.X - cloud.Position.X)
                {
                    cloud.Alive = true;
                }
            }

            for (int i = 1; i < Clouds.Count(); i++)
            {
                cloud = Clouds[i];
                if (!cloud.Alive && cloud.MaxDistance < Clouds[i - 1].Position.X - cloud.Position.X)
                {
                    cloud.Alive = true;
                }
            }
        }
    }
}
