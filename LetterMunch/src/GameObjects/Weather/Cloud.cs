/*
 * Sprite kept at texture scale 1 with a settable MaxDistance value; its Update override does
 * nothing, so per-frame updates leave it unchanged.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace LetterMunch.GameObjects.Weather
{
	public class Cloud : Sprite
	{
		int maxDistance = 0;

		public int MaxDistance
		{
			get { return maxDistance; }
			set { maxDistance = value; }
		}

		public Cloud(Texture2D loadedTexture)
			 : base(loadedTexture)
		{
			this.TextureScale = 1f;
		}

		public override void Update(GameTime gameTime)
		{
		}
	}
}
