/*
 * Adds a device to a customer's follow list and grants the matching authorization, unless the
 * customer already follows 500 or more devices.
 */
using System;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;


namespace Raldatro.Application.Api.RiskControl
{
    /// <summary>
    /// 订阅
    /// 废弃
    /// </summary>
    [VerifyAuth]
    [VerifyDeviceOperation("macid")]
    public class FKSetFollow : ResponseOutput
    {
        /// <summary>
        /// 方法名
        /// </summary>
        public override MethodEnum Method { get { return MethodEnum.FKSetFollow; } }
        
        protected override object HandleRequest()
        {
            // Guid.Parse throws on a missing or malformed custid before any count or write.
            var custid = Guid.Parse(GetParameters("custid"));
            var macid = GetParameters("macid");

            //最多只能订阅500台设备
            GpsBasicsBll.UserInfo.FollowBll Followll = new GpsBasicsBll.UserInfo.FollowBll();
            // Count is read before Set. At 499 the add goes through and reaches 500; at 500 it
            // fails with code 1006.
            if (Followll.Count(custid) < 500)
            {
                new GpsBasicsBll.UserInfo.FollowBll().Set(custid, macid);
                new AuthorizeBll().SetAuthorize(custid, macid);
                return Response.Success("");
            }
            else
            {
                return Response.Fail(LocationService.Dtos.ErrEnumDto.ApiErrDto.Err1006.ToString(), 1006);
            }

        }

    }
}
