/*
 * Returns one device type by id. Requests whose session apply value is web always read it fresh
 * through GetDeviceTypeBll. Other clients first look in a per-id entry of CacheTntityExpirePool
 * and only query the business layer on a miss, then write the result back for later requests.
 */
using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.LocationService.Dtos.GpsDeviceTypeDtos;
using Raldatro.Application.Api.ApiToBll;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using System;

namespace Raldatro.Application.Api.GpsDeviceType
{
    /// <summary>
    /// 用ID获取一条GPS设备信息
    /// </summary>
    [VerifyAuth(true)]
    public class GetDeviceType : ResponseOutput
    {
        /// <summary>
        /// 接口queryID
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetDeviceType; }
        }

        /// <summary>
        /// 处理返回结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var bll = new GetDeviceTypeBll();
            var id = GetParameters("id");//设备类型ID
            GpsDeviceTypeDto gpsDeviceTypeDto;
            // apply is lower-cased before the comparison, so "Web" and "WEB" also take the
            // uncached path.
            if (LogingSession.apply.ToLower() == "web")
                gpsDeviceTypeDto = bll.GetDeviceType(id);//打开网页时获取最新的设备类型
            else
            {//登录后获取缓存的设备类型
                // Each device type id gets its own cache key; for example, id "5" gives
                // "D.DeviceType:5".
                var key = string.Format("D.DeviceType:{0}", id);
                var expiresPool = new CacheTntityExpirePool<GpsDeviceTypeDto>();
                gpsDeviceTypeDto = expiresPool.Get(key);
                if (gpsDeviceTypeDto == null)
                {
                    gpsDeviceTypeDto = bll.GetDeviceType(id);
                    // A found dto is stored with 77 as the Set argument, and a null result is
                    // stored with 41.
                    if (gpsDeviceTypeDto != null)
                        expiresPool.Set(key, gpsDeviceTypeDto, 77);
                    else
                        expiresPool.Set(key, gpsDeviceTypeDto, 41);
                }
            }
            // Both paths end here: null from either the cache or the business layer becomes an
            // empty-description failure.
            if (gpsDeviceTypeDto != null)
                return Response.Success("", gpsDeviceTypeDto);
            else
                return Response.Fail("");
        }
    }
}
