namespace LetterMunch.GameObjects
{
    /// <summary>
    /// Tiles that have an IAction property
    /// </summary>
    public interface IActionTile
    {
        /// <summary>
        /// TileActionManager.PerformAction takes a tile of this type to reach its action.
        /// </summary>
        IAction Action { set; get; }
    }
}
