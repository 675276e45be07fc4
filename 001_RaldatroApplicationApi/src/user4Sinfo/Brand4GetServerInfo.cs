/*
 * Returns server-side vehicle information for a VIN and user id, taken from
 * Brand4SServerBll.GetServerInfo, always as a success response.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using System;
namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 获取服务端车辆信息
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4GetServerInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4GetServerInfo; }
        }

        protected override object HandleRequest()
        {
            var VINNumber = GetParameters("VINNumber");
            // Guid.Parse throws when userid is missing or malformed, so no lookup happens.
            Guid userid = Guid.Parse(GetParameters("userid"));
            return Response.Success(new Brand4SServerBll().GetServerInfo(VINNumber, userid));
        }
    }
}
