/*
 * Returns the child regions under ParentCode at a given level, with a 30 minute cache in front of
 * the business call. The cache key is built from the type name, the level and the parent code, so
 * each pair is cached on its own.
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
    /// 获取省下级区域
    /// </summary>
    [VerifyAuth(true)]
    public class GetCityList:ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetCityList;
            }
        }

        protected override object HandleRequest()
        {
            String ParentCode = (String)GetParameters("ParentCode");
            int level = 0;
            int.TryParse(GetParameters("level"), out level);

            // For example, level 2 and ParentCode "11" give the key "<full type name>:2:11". A
            // missing level gives 0 in the key.
            String key = string.Format("{0}:{1}:{2}", GetType().FullName, level,ParentCode);
            var cacheBll = new CacheObjExpirePool();


            var data1 = cacheBll.Get(key);

            // A hit returns the stored serialized JSON string directly, so the response from cache
            // and from a fresh call have the same shape.
            if (data1 != null)
            {
                return data1;
            }

            var data = Response.Success("",new GetProvinceListBll().GetCityList(level, ParentCode)).ToJson();

            // The stored value is the JSON string after ToJson, not the raw list, and it expires
            // after 30 minutes.
            cacheBll.Set(key, data, new TimeSpan(0,30,0));

            return data;

        }
    }
}
