/*
 * Looks up data for the device named by user_id within the logged-in account's id through
 * GETCENTERBll. It returns that data as a success, or a failure with code 500 when the lookup
 * gives null.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using System;
using System.Collections.Concurrent;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 检测权限
    /// </summary>
    [VerifyAuthAttribute(true)]
    [VerifyDeviceIdOperation("user_id")]
    public class GETCENTER : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GETCENTER; }
        }
        /// <summary>
        /// 方法
        /// </summary>
        protected override object HandleRequest()
        {
            GETCENTERBll bll = new GETCENTERBll();
            Guid gpsUserDeviceId = new Guid(GetParameters("user_id"));
            // The account id comes from the login session rather than from request parameters.
            Guid sortId = LogingSession.id;
            var data = bll.GETCENTER(sortId, gpsUserDeviceId);           
            if (data != null)
                return Response.Success("", data);
            return Response.Fail("", 500);

        }
    }
}
