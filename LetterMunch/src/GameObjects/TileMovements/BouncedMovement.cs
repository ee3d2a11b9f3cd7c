/*
 * Tile movement that lifts a tile 16 pixels over counts 14 to 7, then 6 more over counts 6 to 1,
 * and on the fifteenth Perform call swaps the tile's movement to ResumeFallingMovement.
 */
namespace LetterMunch.GameObjects.TileMovements

{   public class BouncedMovement : TileMovement
{   private int _bounceCount;

    public BouncedMovement()
    {   _bounceCount = 14;
    }

    public override void Perform(Tile tile)
    {   if (!(_bounceCount > 0))
        {   tile.Movement = new ResumeFallingMovement();
        }
        else
        {   if (_bounceCount >= 7) tile.Position.Y -= 2;
            if (_bounceCount < 7) tile.Position.Y -= 1;
            _bounceCount--;
        }
    }
}
}
