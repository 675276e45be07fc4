/*
 * Returns the data-push settings stored for one sort id, read by DataPushServiceBll.GetDataPush
 * and wrapped in a success response.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取数据接口服务
    /// </summary>
    [VerifyAuth(true)]
    public class DataPushServiceGet : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DataPushServiceGet; }
        }
        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed sortid, so there is no Guid.Empty
            // fallback.
            Guid sortId = Guid.Parse(GetParameters("sortid"));
            return Response.Success("", new DataPushServiceBll().GetDataPush(sortId));
        }
    }
}
