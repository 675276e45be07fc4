/*
 * Saves the data-push settings for one sort id, passing the target Url, two on/off switches and a
 * map type unchanged to DataPushServiceBll.SetDataPush; a false result becomes a 500.
 */
using System;
using System.Net;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 设置数据接口服务
    /// </summary>
     [VerifyAuth(true)]
    public class DataPushServiceSet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DataPushServiceSet; }
        }
        protected override object HandleRequest()
        {
            string Url = GetParameters("Url");
            // Only the exact string "1" turns a switch on; "true", "0", empty or missing all give
            // false.
            bool AOpen = GetParameters("AOpen") == "1" ? true : false;
            bool SOpen = GetParameters("SOpen") == "1" ? true : false;
            string MapType = GetParameters("MapType");
            // A missing or malformed sortid throws here, before SetDataPush is reached.
            Guid sortId = Guid.Parse(GetParameters("sortid"));

            if (!new DataPushServiceBll().SetDataPush(sortId, Url, AOpen, SOpen, MapType)) return Response.Fail("", System.Net.HttpStatusCode.InternalServerError);

            return Response.Success("");
        }
    }
}
