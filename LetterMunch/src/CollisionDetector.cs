using LetterMunch.GameObjects;
using Microsoft.Xna.Framework;

namespace LetterMunch
{
    /// <summary>
    /// Every check rebuilds the collision rectangle from the current position and scaled texture
    /// size, so a rectangle is never stale; the int casts drop any fractional position or size.
    /// </summary>
    public class CollisionDetector
    {
        /// <summary>
        /// Writes the result into both sprites' HasCollided flags, clearing them when there is no
        /// overlap, so a later pair that misses can undo a hit recorded by an earlier pair.
        /// </summary>
        public void Detect(Sprite objectA, Sprite objectB)
        {
            //If we are checking the object against itself, simply return
            //to prevent a false-positive
            if (objectA == objectB)
                return;

            objectA.CollisionRectangle = new Rectangle((int)objectA.Position.X, (int)objectA.Position.Y,
             (int)(objectA.Texture.Width * objectA.TextureScale), (int)(objectA.Texture.Height * objectA.TextureScale));

            objectB.CollisionRectangle = new Rectangle((int)objectB.Position.X, (int)objectB.Position.Y,
                 (int)(objectB.Texture.Width * objectB.TextureScale), (int)(objectB.Texture.Height * objectB.TextureScale));
            
            //If the collision zones overlap, each actor reports that it has collided with the other
            if (objectA.CollisionRectangle.Intersects(objectB.CollisionRectangle))
            {
                objectA.HasCollided = true;
                objectB.HasCollided = true;
            }
            else
            {
                objectA.HasCollided = false;
                objectB.HasCollided = false;
            }
        }

        /// <summary>
        /// The Muncher is always reported as not colliding here, whatever the rectangle.
        /// </summary>
        public bool Collided(Rectangle objectA, Sprite objectB)
        {
            //If we are checking the obect against the Muncher, return false
            if (objectB is Muncher)
                return false;

            objectB.CollisionRectangle = new Rectangle((int)objectB.Position.X, (int)objectB.Position.Y,
                        (int)(objectB.Texture.Width * objectB.TextureScale), (int)(objectB.Texture.Height * objectB.TextureScale));

            if (objectA.Intersects(objectB.CollisionRectangle))
            {
                return true;
            }

            return false;
        }

        public bool Collided(Sprite objectA, Sprite objectB)
        {
            //If we are checking the object against itself, simply return
            //to prevent a false-positive
            if (objectA == objectB)
                return false;

            objectA.CollisionRectangle = new Rectangle((int)objectA.Position.X, (int)objectA.Position.Y,
                 (int)(objectA.Texture.Width * objectA.TextureScale), (int)(objectA.Texture.Height * objectA.TextureScale));

            objectB.CollisionRectangle = new Rectangle((int)objectB.Position.X, (int)objectB.Position.Y,
                (int)(objectB.Texture.Width * objectB.TextureScale), (int)(objectB.Texture.Height * objectB.TextureScale));
            
            //If the collision zones overlap, each actor reports that it has collided with the other
            if (objectA.CollisionRectangle.Intersects(objectB.CollisionRectangle))
            {
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Only the tile's rectangle is refreshed; the zone is used exactly as passed in.
        /// </summary>
        public bool ZoneCollision(Rectangle zone, Tile tile)
        {
            tile.CollisionRectangle = new Rectangle((int)tile.Position.X, (int)tile.Position.Y,
                (int)(tile.Texture.Width * tile.TextureScale), (int)(tile.Texture.Height * tile.TextureScale));

            if (zone.Intersects(tile.CollisionRectangle))
                return true;

            return false;
        }
    }
}
