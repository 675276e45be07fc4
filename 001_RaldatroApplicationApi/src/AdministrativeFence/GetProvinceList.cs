/*
 * Returns the top-level regions for a given level, cached for 30 minutes under a key that holds
 * only the level. A miss calls GetProvinceListBll and stores the serialized success response.
 */
namespace Raldatro.Application.Api.AdministrativeFence
{
    using System;
    using Raldatro.GpsBasicsBll.AdministrativeFence;
    using Raldatro.Framework.ToolKit.Cache;
    using Raldatro.LocationService.Infrastructure;
    using Gs.Top.FirstRoom;
    using Raldatro.Application.Api.VerifyAttribute;
    /// <summary>
    /// 获取省级区域
    /// </summary>
    [VerifyAuth(true)]
    public class GetProvinceList:ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetProvinceList;
            }
        }
        protected override object HandleRequest()
        {
            int level = 0;
            int.TryParse(GetParameters("level"), out level);
            // For example, a missing or non-numeric level gives 0, producing "<full type
            // name>:level:0", which is shared by every such request.
            String key = string.Format("{0}:level:{1}", GetType().FullName, level);

            var cacheBll = new CacheObjExpirePool();

            var data1 = cacheBll.Get(key);

            if (data1 != null)
            {
                return data1;
            }

            var data = Response.Success("", new GetProvinceListBll().GetProvinceList(level)).ToJson();

            // Only the serialized JSON string is stored, so a later cache hit returns the same
            // text as this fresh response.
            cacheBll.Set(key, data, new TimeSpan(0, 30, 0));

            return data;
        }
    }
}
