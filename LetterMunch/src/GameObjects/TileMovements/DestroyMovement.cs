/*
 * Moves a tile in a fixed bounce direction while fading and enlarging it, then marks it dead and
 * drops the movement once its opacity reaches zero.
 */
using Microsoft.Xna.Framework;


namespace LetterMunch.GameObjects.TileMovements
{
    public class DestroyMovement : TileMovement
    {
        BounceDirection _bounceDirection;
        Vector2 _bounceVector;

        public DestroyMovement(BounceDirection bounceDirection)
        {
            _bounceDirection = bounceDirection;
			SetBounceVector();
        }

        void SetBounceVector()
        {
            // Any direction not listed leaves _bounceVector at zero, so the tile only drifts by
            // the small fixed offset.
            switch (_bounceDirection)
            {
                case BounceDirection.Left:
                    _bounceVector = new Vector2(-2f, 2f);
                    break;
                case BounceDirection.Right:
                    _bounceVector = new Vector2(3f, 2f);
                    break;
                case BounceDirection.Up:
                    _bounceVector = new Vector2(0, -1);
                    break;
            }
        }

        public override void Perform(Tile tile)
        {
            tile.Position += _bounceVector;
            tile.Opacity -= .25f;
            tile.TextureScale += .015f;
            tile.Position += new Vector2(.015f, .015f);

			// Opacity drops 0.25 per call, so a tile starting at 1 is removed on the fourth call.
			if (tile.Opacity <= 0)
			{
				tile.Alive = false;
				tile.Movement = null;
			}
        }
    }
}
