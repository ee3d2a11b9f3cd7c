/*
 * Player-driven sprite that moves sideways and sorts falling tiles each frame. Update runs the
 * behavior, then moves the munch and capture rectangles to follow Axis. Tiles touching the capture
 * zone move from the falling list to the capture list. Tiles hit by the active texture's destroy
 * zones get a bounce movement and go to the destroy list. Captured tiles that have dropped below
 * the capture zone's top go to the new-tile queue. Flags set during these passes pick the
 * open-mouth texture (index 1) and are cleared at the end of Update.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LetterMunch.GameObjects.TileMovements;
using Microsoft.Xna.Framework.Audio;
using LetterMunch.Screens;

namespace LetterMunch.GameObjects
{
    public class Muncher : Sprite
    {
        public SoundEffect BiteEffect;
        public SoundEffect PuffEffect;
        private readonly MuncherBehavior _muncherBehavior;
        public GenericSprite EyesClosed;
        public GenericSprite EyesLeft;
        public Vector2 EyePosition;
        public GenericSprite CurrentEyes;
        public int ActiveTextureIndex;
        public List<MuncherTexture> MuncherTextures
        {
            get { return _muncherTextures; }
        }

        private readonly List<MuncherTexture> _muncherTextures;
        /// <summary>
        /// Zone offsets are relative to Axis. With Axis at (500, 400), MunchZone's top-left lands
        /// at (357, 330) and CaptureZone's at (439, 402).
        /// </summary>
        public Rectangle MunchZone = new Rectangle(0, 0, 175, 180);
        public Vector2 MunchZoneOffset = new Vector2(-143, -70);
        public Rectangle CaptureZone = new Rectangle(0, 0, 60, 106);
        public Vector2 CaptureZoneOffset = new Vector2(-61, 2);
        public Vector2 Axis;
        /// <summary>
        /// Half the width of the widest texture. Move adds it to Axis.X when checking both bounds.
        /// </summary>
        private int _maxTextureOffset;
        public PlayScreenState ScreenState;
        private readonly CollisionDetector _collisionDetector = new CollisionDetector();
        private bool _munchZoneCollision;
        private bool _captureZoneCollision;
        /// <summary>
        /// These staging lists collect tiles during each pass so they are transferred only after
        /// the loop over the source list has finished.
        /// </summary>
        private readonly List<Tile> _tilesToCapture = new List<Tile>();
        private readonly List<Tile> _tilesToDestroy = new List<Tile>();
        private readonly List<Tile> _newQueueTiles = new List<Tile>();
        public Texture2D ZoneTexture_test;

        public Muncher(List<MuncherTexture> textures)
        {
            _muncherTextures = textures;
            SetMaxTextureOffset();
            Alive = true;
            TextureScale = Settings.MuncherScale;
            _muncherBehavior = new MuncherBehavior(this);
            // Axis starts at zero, so this movement places the muncher at the start position and
            // positions every texture.
            UpdatePosition(Settings.MuncherStartPosition);
        }

        public override void Update(GameTime gameTime)
        {
            _muncherBehavior.Behave();
            // The zones must be moved before the tile passes, because both passes test against
            // them.
            MunchZone.Location = new Point((int) (Axis.X + MunchZoneOffset.X), (int) (Axis.Y + MunchZoneOffset.Y));
            CaptureZone.Location = new Point((int) (Axis.X + CaptureZoneOffset.X), (int) (Axis.Y + CaptureZoneOffset.Y));
            ProcessFallingTiles();
            // This runs after the falling pass because the bite sound depends on whether the munch
            // zone was hit earlier in the same frame.
            ProcessCapturedTiles();
            // The index chosen here is used by Draw and by the next frame's destroy-zone checks.
            ActiveTextureIndex = _munchZoneCollision ? 1 : 0;
            // The flags are cleared so the next frame's texture choice reflects only that frame's
            // hits.
            _munchZoneCollision = false;
            _captureZoneCollision = false;
        }

        private void ProcessFallingTiles()
        {
            foreach (Tile tile in TileListManager.FallingList.Tiles)
            {
                if (_collisionDetector.Collided(MunchZone, tile))
                {
                    _munchZoneCollision = true;
                }

                if (_collisionDetector.Collided(CaptureZone, tile))
                {
                    _captureZoneCollision = true;
                    _tilesToCapture.Add(tile);
                }

                // A tile captured in this frame is not tested for destruction. _tilesToCapture
                // holds only this frame's tiles because it is cleared after the transfer.
                if (!_tilesToCapture.Contains(tile))
                {
                    ProcessDestroyTiles(tile);
                }
            }

            foreach (Tile tile in _tilesToCapture)
            {
                TileListManager.Transfer(tile, TileListManager.FallingList, TileListManager.CaptureList);
            }

            _tilesToCapture.Clear();

            foreach (Tile tile in _tilesToDestroy)
            {
                TileListManager.Transfer(tile, TileListManager.FallingList, TileListManager.DestroyList);
            }

            // Only one puff plays per frame, however many tiles were destroyed.
            if (_tilesToDestroy.Count > 0) PuffEffect.Play(SoundManager.SoundEffectVolume, 0,0);

            _tilesToDestroy.Clear();
        }

        private void ProcessCapturedTiles()
        {
            foreach (Tile tile in TileListManager.CaptureList.Tiles)
            {
                // A captured tile at or above the zone's top keeps the mouth open. Once it is
                // below the top, it is queued.
                if (tile.Position.Y <= CaptureZone.Location.Y)
                {
                    _munchZoneCollision = true;
                }
                else
                {
                    // The bite plays only if no munch hit has been seen yet this frame, including
                    // earlier captured tiles in this loop.
                    if (!_munchZoneCollision)
                    {
                        BiteEffect.Play(SoundManager.SoundEffectVolume, 0, 0);
                    }
                    _newQueueTiles.Add(tile);
                }

                // Keeps the tile horizontally inside the capture zone. For example, with the zone
                // at X 439 and width 60, a 50-wide tile at X 460 ends at 510, past 499, so it is
                // moved to 449.
                if (tile.Position.X < CaptureZone.Location.X)
                {
                    tile.Position.X = CaptureZone.Location.X -2;
                }

                if ((tile.Position.X + tile.Texture.Width*tile.TextureScale) > CaptureZone.Location.X + CaptureZone.Width)
                {
                    tile.Position.X = CaptureZone.Location.X + CaptureZone.Width - tile.Texture.Width * tile.TextureScale;
                }
            }

            foreach (Tile tile in _newQueueTiles)
            {
                TileListManager.Transfer(tile, TileListManager.CaptureList, TileListManager.NewTileQueueList);
            }

            _newQueueTiles.Clear();
        }

        private void ProcessDestroyTiles(Tile tile)
        {
            // ActiveTextureIndex still holds the previous frame's value here, because Update sets
            // it after the passes.
            MuncherTexture muncherTexture = MuncherTextures[ActiveTextureIndex];
            bool destroyed = false;

            foreach (CollisionZone zone in muncherTexture.DestroyZones)
            {
                if (_collisionDetector.Collided(zone.Rectangle, tile))
                {
                    // The first colliding zone decides the bounce. The two named side zones bounce
                    // the tile sideways, and any other name bounces it up.
                    switch (zone.Name)
                    {
                        case "MuncherLeft":
                        {
                            tile.Movement = new DestroyMovement(BounceDirection.Left);
                            break;
                        }
                        case "MuncherRight":
                        {
                            tile.Movement = new DestroyMovement(BounceDirection.Right);
                            break;
                        }
                        default:
                        {
                            tile.Movement = new DestroyMovement(BounceDirection.Up);
                            break;
                        }
                    }
                    destroyed = true;
                }
                if (destroyed)
                {
                    break;
                }
            }
            if (destroyed) _tilesToDestroy.Add(tile);
        }

        public override void Draw(SpriteBatch batch)
        {
            batch.Draw(MuncherTextures[ActiveTextureIndex].Texture, MuncherTextures[ActiveTextureIndex].Position, null,
                Color, RotationAngle, Vector2.Zero, TextureScale, SpriteEffects.None, 0);
            // The eyes are drawn only while CurrentEyes is alive.
            if (CurrentEyes.Alive)
                batch.Draw(CurrentEyes.Texture, MuncherTextures[ActiveTextureIndex].EyePosition(), null, Color, RotationAngle,
                Vector2.Zero, CurrentEyes.TextureScale, SpriteEffects.None, 0);
        }

        public void MoveLeft()
        {
            Move(Settings.MuncherSpeed*-1);
        }

        public void MoveRight()
        {
            Move(Settings.MuncherSpeed);
        }

        private void Move(int xOffset)
        {
            // A step is refused if it would put Axis.X plus the half width on or past a bound. For
            // example, at Axis.X 100 with half width 80 and left bound 170, a step of -5 gives 175
            // and is allowed, but the next step gives 170 and is refused.
            if (Axis.X + _maxTextureOffset + xOffset <= Settings.MunchAreaLeftBounds) return;
            if (Axis.X + _maxTextureOffset + xOffset >= Settings.MunchAreaRightBounds) return;
            UpdatePosition(new Vector2(xOffset, 0));
        }

        private void UpdatePosition(Vector2 movement)
        {
            Axis += movement;
            foreach (MuncherTexture muncherTexture in MuncherTextures)
                muncherTexture.SetPosition(Axis);
        }


        /// <summary>
        /// Gives 0 when the texture list is null.
        /// </summary>
        private void SetMaxTextureOffset()
        {
            int maxOffset = 0;
            if (MuncherTextures != null)
            {
                foreach (MuncherTexture muncherTexture in MuncherTextures)
                    maxOffset = muncherTexture.Texture.Width/2 > maxOffset ? muncherTexture.Texture.Width/2 : maxOffset;
            }
            _maxTextureOffset = maxOffset;
        }
    }
}
