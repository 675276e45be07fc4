namespace COM.GpsRaldatroBLL
{
    public enum CalculateEnum
    {
        /// <summary>
        /// 第一步，表示刚刚算完
        /// </summary>
        First=0,
        /// <summary>
        /// 跳过
        /// </summary>
        Skip=1,
        /// <summary>
        /// 要增加的
        /// </summary>
        Add=2
    }
}
