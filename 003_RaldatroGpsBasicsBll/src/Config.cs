/*
 * Static settings accessors. Many properties return fixed literal key names, some read values from
 * the application's appSettings, and LocalServiceUrl builds this service's base URL from the
 * current HTTP request.
 */
using System.Data.SqlClient;
using System.Configuration;
using System.Web;

namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// The appSettings-backed properties read ConfigurationManager on every access with no caching,
    /// and return null when the key is absent.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Returns a fixed literal string rather than reading configuration, so the value is the
        /// same on every call.
        /// </summary>
        public static string ExpiredUserListConnectionString { get { return "Raldatro.GpsStatus.ExpiredUserList"; } }

        /// <summary>
        /// 本服务地址以/结尾
        /// </summary>
        public static string LocalServiceUrl
        {
            get
            {
                try
                {
                    // HttpContext.Current is null outside a request, so this line throws there and
                    // the catch supplies the fallback.
                    var port = HttpContext.Current.Request.Url.Port;
                    return string.Format("{0}://{1}{2}/", HttpContext.Current.Request.Url.Scheme, HttpContext.Current.Request.Url.Host, HttpContext.Current.Request.Url.IsDefaultPort ? "" : string.Format(":{0}", port));
                }
                catch
                {
                    // The fallback for any failure, including a missing request context, is the
                    // loopback root.
                    return "http://127.0.0.1/";
                }
            }
        }

        public static string ExpiredBlockListConnectionString { get { return "Raldatro.GpsStatus.ExpiredBlockList"; } }
        public static string OnOrOffLineListConnectionString { get { return "Raldatro.GpsStatus.OnOrOffLineList"; } }
        public static string GpsOBDHisConnectionString { get { return "Raldatro.GpsModel.States.CarHardWareData"; } }
        /// <summary>
        /// 用户统计数  队列key
        /// </summary>
        public static string GpsUserSortCountConnectionString { get { return "Arithmometer:Raldatro.GpsModel.GpsUserSort"; } }
        /// <summary>
        /// 商城服务器地址
        /// </summary>
        public static string ShopMallServiceUrl { get { return ConfigurationManager.AppSettings["ShopMallServiceUrl"]; } }
        /// <summary>
        /// 微信服务器地址
        /// </summary>
        public static string WechatServerUrl { get { return ConfigurationManager.AppSettings["WechatServerUrl"]; } }
        /// <summary>
        /// 充值中心系统Id
        /// </summary>
        public static string RechargeSystemId { get { return ConfigurationManager.AppSettings["RechargeSystemId"]; } }
        //充值中心系统appId
        public static string RechargeSystemAppId { get { return ConfigurationManager.AppSettings["appId"]; } }
        //充值中心系统appKey
        public static string RechargeSystemAppKey { get { return ConfigurationManager.AppSettings["appKey"]; } }
        /// <summary>
        /// 商城Token获取地址
        /// </summary>
        public static string TokenServerUrl { get { return ConfigurationManager.AppSettings["TokenServerUrl"]; } }
        /// <summary>
        /// 远程积分系统 进入积分系统跳转地址
        /// </summary>
        public static string CoinSystemWebsite { get { return ConfigurationManager.AppSettings["CoinSystemWebsite"]; } }
        /// <summary>
        /// 远程阿里大鱼 AppKey
        /// </summary>
        public static string Alidayu_AppKey { get { return ConfigurationManager.AppSettings["Alidayu_AppKey"]; } }
        /// <summary>
        /// 远程阿里大鱼 Secret
        /// </summary>
        public static string Alidayu_Secret { get { return ConfigurationManager.AppSettings["Alidayu_Secret"]; } }

        /// <summary>
        /// 追查追凶主服务访问 接口信息
        /// </summary>
        public static string QuickKey { get { return ConfigurationManager.AppSettings["QuickKey"]; } }

        /// <summary>
        /// Like the properties above, these return fixed literal strings and involve no
        /// configuration lookup.
        /// </summary>
        public static string GpsHistoryConnectionString { get { return "Raldatro.Tracks.GpsHistory"; } }
        public static string GpsSpeedingsConnectionString { get { return "Raldatro.Reports.Speeding"; } }
        public static string GpsStopsConnectionString { get { return "Raldatro.Reports.Stop"; } }
        public static string GpsAccStatusConnectionString { get { return "Raldatro.GpsModel.ReportsState.AccStatus"; } }
        public static string GpsFuelOilConnectionString { get { return "Raldatro.GpsModel.ReportsState.FuelOil"; } }
        public static string GpsTempConnectionString { get { return "Raldatro.GpsModel.ReportsState.TempData"; } }
        public static string GpsWarningStatConnectionString { get { return "Raldatro.Warn.GpsWarnStat"; } }
        public static string GpsWarningHisConnectionString { get { return "Raldatro.Warn.GpsWarnHis"; } }
        public static string TemporaryStoreConnectionString { get { return "Raldatro.TemporaryStore"; } }
        public static string ServiceProviderConnectionString { get { return "Raldatro.ServiceProviders.ServicesZSet"; } }
        /// <summary>
        /// The Prefix properties are also plain literals; any prefix use happens in calling code.
        /// </summary>
        public static string ServiceProviderMaintanTimePrefix { get { return "Raldatro.ServiceProviders.MaintanTimeList"; } }
        public static string ServiceProviderMaintainMilPrefix { get { return "Raldatro.ServiceProviders.MaintanMilList"; } }
        public static string ServiceProviderInsuranceExpirePrefix { get { return "Raldatro.ServiceProviders.InsuranceExpireList"; } }
        public static string ServiceProviderLimitedExpirePrefix { get { return "Raldatro.ServiceProviders.LimitedExpireList"; } }
    }
}
