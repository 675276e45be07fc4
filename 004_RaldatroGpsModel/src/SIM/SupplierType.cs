namespace Raldatro.GpsModel.SIM
{
    /// <summary>
    /// SIM由谁提供
    /// </summary>
    public enum SupplierType
    {
        /// <summary>
        /// 安徽同城下载中国移动平台
        /// </summary>
        AnHuiChinaMobile,

        /// <summary>
        /// 移动10086
        /// </summary>
        M10086ChinaMobile,

        /// <summary>
        /// 安徽移动
        /// </summary>
        AnHuiChina,
        ChinaMobile = M10086ChinaMobile,
        安徽联通 = AnHuiChinaMobile,
        /// <summary>
        /// 中国联通
        /// </summary>
        ChinaUnicom = 3,
    }
}
