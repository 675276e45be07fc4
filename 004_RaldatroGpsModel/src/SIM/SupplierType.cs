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
        AnHuiChina
    }
}
