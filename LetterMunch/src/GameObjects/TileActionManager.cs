namespace LetterMunch.GameObjects
{
    /// <summary>
    /// Functions similar to the InputManager
    /// ActionMap
    /// QueueAction
    /// PerformAction
    /// </summary>
    public class TileActionManager
    {
        /// <summary>
        /// The body is empty, so calling this has no effect on the tile.
        /// </summary>
        public void PerformAction(IActionTile tile)
        {
        }
    }
}
