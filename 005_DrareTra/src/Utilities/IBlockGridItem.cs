namespace DrareTra.Utilities
{
    /// <summary>
    /// BlockGrid条目接口
    /// 用于显示
    /// </summary>
    public interface IBlockGridItem
    {
        /// <summary>
        /// Identifies the item within the block grid.
        /// </summary>
        int Id { get; set; }
        /// <summary>
        /// Controls whether the grid shows this item.
        /// </summary>
        bool Visible { get; set; }
    }
}
