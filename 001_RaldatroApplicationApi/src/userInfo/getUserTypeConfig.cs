/*
 * Serves the device type list through two request handlers that follow the same pattern. Each
 * looks up a cached result by a fixed key and returns it on a hit; otherwise it loads the list
 * from GpsDeviceTypeBll, serializes it to JSON, caches that JSON and returns it. getUserTypeConfig
 * wraps the list in Response.Success and is marked VerifyAuth(false). getUserTypes wraps it as an
 * object with one list property and carries plain VerifyAuth. Separate keys keep the two JSON
 * shapes from overwriting each other.
 */
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 获取设备种类
    /// </summary>
    [VerifyAttribute.VerifyAuth(false)]
    public class getUserTypeConfig : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUserTypeConfig; }
        }

        protected override object HandleRequest()
        {
            #region 数据缓存

            var deviceTypeListDtoKey = "GpsDeviceTypeBl:DeviceTypeList";
            CacheObjExpirePool op = new CacheObjExpirePool();
            // A hit returns the cached JSON string as is, so the list is not reloaded until the
            // entry expires.
            var deviceTypeListDtoObj = op.Get(deviceTypeListDtoKey);
            if (deviceTypeListDtoObj != null)
            { return deviceTypeListDtoObj; }

            #endregion 数据缓存

            GpsDeviceTypeBll gpsDeviceTypeBll = new GpsDeviceTypeBll();

            var list = gpsDeviceTypeBll.GetDeviceType();

            var result = Response.Success("", list).ToJson();
            // The serialized string, not the list, is stored, matching what the early return hands
            // back; 77 is the expiry argument.
            op.Set(deviceTypeListDtoKey, result, 77);
            return result;
        }
    }

    /// <summary>
    /// 获取设备种类
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    public class getUserTypes : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUserTypes; }
        }

        protected override object HandleRequest()
        {
            #region 数据缓存

            var deviceTypeListDtoKey = "GpsDeviceTypeBl:DeviceTypeList:UserTypes";
            CacheObjExpirePool op = new CacheObjExpirePool();
            var deviceTypeListDtoObj = op.Get(deviceTypeListDtoKey);
            if (deviceTypeListDtoObj != null)
            { return deviceTypeListDtoObj; }

            #endregion 数据缓存

            GpsDeviceTypeBll gpsDeviceTypeBll = new GpsDeviceTypeBll();

            var list = gpsDeviceTypeBll.GetDeviceType();

            var result = new { list = list }.ToJson();
            op.Set(deviceTypeListDtoKey, result, 77);
            return result;
        }
    }
}
