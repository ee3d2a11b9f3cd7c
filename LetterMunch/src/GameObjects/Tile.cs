/*
 * A falling letter or action tile: it wraps a sprite with a collision strip, per-phase textures
 * held in TileState objects, an optional TileMovement that moves it each frame, and the TileList
 * it currently belongs to. Update moves the collision strip to the tile, runs the movement, and
 * once a tile in the tray passes x 708 gives it a TileTrayMovement towards x 760 and moves it to
 * OffTileTrayList, where that movement later returns it to the letter pool. Draw skips tiles that
 * belong to no list, and Reset restores the falling look, scale, selection, opacity and life.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
    public class Tile : Sprite
    {
        public CollisionZone CollisionZone;
        /// <summary>
        /// Written only through SetTileList; Update and Draw read it to decide what to do with the
        /// tile.
        /// </summary>
        private TileList _tileList { get; set; }

        #region Constructors
        
        public Tile()
        {
            CheckCollision = true;
            Alive = true;
            TextureScale = Settings.FallingTileScale;
            IsSelected = false;
            IsLetter = false;
            FallingState = new TileState();
            UnknownState = new TileState();
            TrayState = new TileState();
            CurrentState = FallingState;

            CollisionZone = new CollisionZone();
            // A 4-by-20 rectangle that Update repositions at the tile every frame.
            CollisionZone.Rectangle = new Microsoft.Xna.Framework.Rectangle(1, 0, 4, 20);
        }

        public Tile(Texture2D loadedTexture) : base(loadedTexture)
        {
            CheckCollision = true;
            Alive = true;
            TextureScale = Settings.FallingTileScale;
            IsSelected = false;
            IsLetter = false;
            FallingState = new  TileState() { Texture = loadedTexture };
            UnknownState = new TileState();
            TrayState = new TileState();
            CurrentState = FallingState;

            CollisionZone = new CollisionZone();
            CollisionZone.Rectangle = new Microsoft.Xna.Framework.Rectangle(1, 0, 4, 20);
        
        }

        #endregion

        #region Properties

        public Vector2 Destination { get; set; }

        protected bool IsLetter { get; set; }

        public TileMovement Movement { get; set; }

        public bool IsSelected { get; set; }

        public TileState FallingState { get; set; }

        public TileState UnknownState { get; set; }

        public TileState TrayState { get; set; }

        public TileState CurrentState { get; set; }

        public TileList TileList
        {
            get
            {
                return _tileList;
            }
        }

        #endregion

        public virtual void SetTileList(TileList list)
        {
            _tileList = list;
        }

        public override void Update(GameTime gameTime)
        {
            if (!Alive)
                return;

            // The zone is moved before Movement runs, so collisions see the position from before
            // this frame's step.
            CollisionZone.SetPosition(Position);

            if (Movement != null)
                Movement.Perform(this);

            if (TileList == TileListManager.TileTrayList)
            {
                // bump tile into muncher
                if (Position.X > 708)
                {
                    // Movement is set before the transfer; TileTrayMovement later moves the tile
                    // from OffTileTrayList to LetterPoolList, so it must already be in
                    // OffTileTrayList by then.
                    Movement = new TileTrayMovement(new Vector2(760, 0));
                    TileListManager.Transfer(this, TileListManager.TileTrayList, TileListManager.OffTileTrayList);
                }
            }
        }

        public override void Draw(SpriteBatch batch)
        {
            if (TileList == null)
                return;

            batch.Draw(CurrentState.Texture,
                Position,
                null,
                Color * Opacity,
                RotationAngle,
                Vector2.Zero,
                TextureScale,
                SpriteEffects.None,
                0f);
        }

        public virtual void Reset()
        {
            Alive = true;
            TextureScale = Settings.FallingTileScale;
            IsSelected = false;
            CurrentState = FallingState;
            Opacity = 1f;
            Alive = true;
        }
    }
}
