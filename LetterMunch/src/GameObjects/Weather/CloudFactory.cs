/*
 * Builds two CloudLayer1 instances from fixed cloud lists. The bottom layer has five clouds at 0.4
 * scale, tinted GhostWhite, at Y 30 to 50. The top layer has seven full-size clouds at Y 5 to 14.
 * In each layer the first cloud is placed against a right-hand X limit, and each later cloud is
 * placed left of the one before. The gap between them equals that cloud's MaxDistance. Each
 * finished list is handed to the layer through SetActiveClouds.
 */
using System.Collections.Generic;
using LetterMunch.TextureManagers;
using Microsoft.Xna.Framework;

namespace LetterMunch.GameObjects.Weather
{
    public class CloudFactory
    {
        /// <summary>
        /// Create methods read Texture.Width from Cloud1 to Cloud4, so those textures must be
        /// loaded before they are called.
        /// </summary>
        private PlayScreenTextureManager _textureManager;

        public CloudFactory(PlayScreenTextureManager textureManager)
        {
            _textureManager = textureManager;
        }

        /// <summary>
        /// Always returns an empty list.
        /// </summary>
        public List<Cloud> CreateClouds()
        {
            return new List<Cloud>();
        }

        public CloudLayer1 CreateBottomLayer()
        {
            // The bottom layer is built with 46 and the top layer with 30.
            var layer = new CloudLayer1(46);

            var clouds = new List<Cloud>();
            // X puts the scaled right edge at 1240. For example, a 301-pixel-wide texture gives
            // 301 × 0.4 = 120.4, which the int cast truncates to 120, so X is 1120.
            clouds.Add(
                new Cloud(_textureManager.Cloud2.Texture)
                {
                    Alive = true,
                    Position = new Vector2(1240 - (int) (_textureManager.Cloud2.Texture.Width*0.4), 30),
                    TextureScale = 0.4f,
                    MaxDistance = 120, Color = Color.GhostWhite
                }
            );

            // Each later cloud gets X = previous X − (gap + scaled width), which leaves gap pixels
            // between its right edge and the previous cloud's left edge. For example, with
            // previous X 1120 and a 250-pixel texture (scaled to 100) and a gap of 180, X = 1120 −
            // 280 = 840.
            clouds.Add(
                new Cloud(_textureManager.Cloud1.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[0].Position.X - (180 + (int) (_textureManager.Cloud1.Texture.Width*0.4)),
                        40),
                    TextureScale = 0.4f,
                    MaxDistance = 180, Color = Color.GhostWhite
                }
            );

            // Positions are read by list index, so changing the order of the Add calls changes
            // every later cloud's X. Later clouds can end up with a negative X.
            clouds.Add(
                new Cloud(_textureManager.Cloud4.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[1].Position.X - (210 + (int) (_textureManager.Cloud4.Texture.Width*0.4)),
                        50),
                    TextureScale = 0.4f,
                    MaxDistance = 210, Color = Color.GhostWhite
                }
            );

            clouds.Add(
                new Cloud(_textureManager.Cloud3.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[2].Position.X - (220 + (int) (_textureManager.Cloud3.Texture.Width*0.4)),
                        30),
                    TextureScale = 0.4f,
                    MaxDistance = 220, Color = Color.GhostWhite
                }
            );

            clouds.Add(
                new Cloud(_textureManager.Cloud4.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[3].Position.X - (190 + (int) (_textureManager.Cloud4.Texture.Width*0.4)),
                        50),
                    TextureScale = 0.4f,
                    MaxDistance = 190, Color = Color.GhostWhite
                }
            );

            // The layer receives the finished list only after every position has been computed.
            layer.SetActiveClouds(clouds);

            return layer;
        }

        public CloudLayer1 CreateTopLayer()
        {
            var layer = new CloudLayer1(30);

            var clouds = new List<Cloud>();

            // Full scale, so the raw texture width is used and the right edge sits at 1270. No
            // Color is set here, unlike the bottom layer.
            clouds.Add(
                new Cloud(_textureManager.Cloud1.Texture)
                {
                    Alive = true,
                    Position = new Vector2(1270 - _textureManager.Cloud1.Texture.Width, 5),
                    TextureScale = 1f,
                    MaxDistance = 250
                }
            );
            clouds.Add(
                new Cloud(_textureManager.Cloud3.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[0].Position.X - (180 + _textureManager.Cloud3.Texture.Width), 12),
                    TextureScale = 1f,
                    MaxDistance = 180
                }
            );
            clouds.Add(
                new Cloud(_textureManager.Cloud4.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[1].Position.X - (200 + _textureManager.Cloud4.Texture.Width), 8),
                    TextureScale = 1f,
                    MaxDistance = 200
                }
            );

            clouds.Add(
                new Cloud(_textureManager.Cloud2.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[2].Position.X - (180 + _textureManager.Cloud2.Texture.Width), 14),
                    TextureScale = 1f,
                    MaxDistance = 180
                }
            );

            // The same chaining continues through clouds[5], with the gap and MaxDistance kept
            // equal for each cloud.
            clouds.Add(
                new Cloud(_textureManager.Cloud1.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[3].Position.X - (240 + _textureManager.Cloud1.Texture.Width), 6),
                    TextureScale = 1f,
                    MaxDistance = 240
                }
            );

            clouds.Add(
                new Cloud(_textureManager.Cloud3.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[4].Position.X - (190 + _textureManager.Cloud3.Texture.Width), 11),
                    TextureScale = 1f,
                    MaxDistance = 190
                }
            );
            clouds.Add(
                new Cloud(_textureManager.Cloud1.Texture)
                {
                    Alive = true,
                    Position = new Vector2(clouds[5].Position.X - (260 + _textureManager.Cloud1.Texture.Width), 7),
                    TextureScale = 1f,
                    MaxDistance = 260
                }
            );

            // Seven clouds are passed for the top layer.
            layer.SetActiveClouds(clouds);

            return layer;
        }
    }
}
