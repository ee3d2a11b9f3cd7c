/*
 * Base types for game entities: every object carries Kill and Alive flags and an abstract
 * per-frame Update, and Sprite adds texture, placement, tint and collision fields plus a default
 * Draw through SpriteBatch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects
{
	public abstract class GameObject
	{
		public bool Kill;
		public bool Alive;

		public abstract void Update(GameTime gameTime);
	}

	public abstract class Sprite : GameObject
	{
        public int DrawLayerIndex = 0;
        public Texture2D Texture;
		public Vector2 Position;
		public float TextureScale;
		public SpriteEffects SpriteEffect;
        public Rectangle CollisionRectangle;
        public Color Color = Color.White;
        public float Opacity = 1f;
        public bool HasCollided;
        public bool CheckCollision;
        public float RotationAngle;

		public Sprite()
		{
		}

		public Sprite(Texture2D loadedTexture)
		{
			Texture = loadedTexture;
		}

        public virtual void Draw(SpriteBatch batch)
        {
            // Origin Vector2.Zero makes RotationAngle pivot around the texture's top-left corner,
            // and the layer depth is 0.
            batch.Draw(Texture, Position, null, Color, RotationAngle, Vector2.Zero, TextureScale, SpriteEffects.None, 0);
        }
	}
}
