namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 动力类型
    /// </summary>
    public enum PowerType
    {
        /// <summary>
        /// 柴油
        /// </summary>
        DieselOil=0,
        /// <summary>
        /// 汽油
        /// </summary>
        Gasoline=1,
        /// <summary>
        /// 电动
        /// </summary>
        Electric=2,
        /// <summary>
        /// 混动
        /// </summary>
        Blend=3,
        /// <summary>
        /// 其他
        /// </summary>
        Other=4
    }
}
