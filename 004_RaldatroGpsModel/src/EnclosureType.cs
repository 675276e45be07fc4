namespace Raldatro.GpsModel
{
    /// <summary>
    /// 围栏类型
    /// </summary>
    public enum EnclosureType
    {
        /// <summary>
        /// 围栏
        /// </summary>
        Fence=0,
        /// <summary>
        /// 进入围栏
        /// </summary>
        EntryFence=1
    }
}
