/*
 * Returns the full administrative division list as XML or JSON, chosen by dataFormats, without
 * requiring authentication. Each format has its own 30 minute cache entry. Any other format value
 * gets a failure response.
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
    /// 获取行政区划
    /// </summary>
    [VerifyAuth(false)]
    public class GetProvinceAllList:ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetProvinceAllList;
            }
        }
        protected override object HandleRequest()
        {
            String dataFormats = GetParameters("dataFormats");
            // For example, dataFormats "xml" gives "<full type name>:xml", so the XML and JSON
            // results never share an entry.
            String key = string.Format("{0}:{1}", GetType().FullName, dataFormats);
            var cacheBll = new CacheObjExpirePool();

            var data1 = cacheBll.Get(key);

            // The cache is checked before the format branches. This is harmless because only "xml"
            // and "json" keys are ever stored.
            if (data1 != null)
            {
                return data1;
            }
            else if (dataFormats == "xml")
            {
                // The XML string is cached and returned as is, without the Response success
                // wrapper used for JSON.
                string data = new GetProvinceAllListBll().GetProvinceAllListXml();
                cacheBll.Set(key, data, new TimeSpan(0,30,0));
                return data;
            }
            else if (dataFormats == "json")
            {
                var data = new GetProvinceAllListBll().GetProvinceAllListJson();
                string Jsonresponse = Response.Success("",data).ToJson();
                cacheBll.Set(key,Jsonresponse, new TimeSpan(0,30,0));
                return Jsonresponse;
            }
            else
            {
                // Unsupported formats are not cached, so each such request fails again with 500.
                return Response.Fail("无此格式",500);
            }
        }
    }
}
