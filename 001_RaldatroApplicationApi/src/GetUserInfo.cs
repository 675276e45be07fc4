/*
 * Returns the profile of the signed-in account. It is loaded by account id through
 * UserInfo.GetByAccountId and reshaped into a reply with a picture link built from LOGIN_SITE and
 * the session's mds.
 */
using Raldatro.GpsBasicsBll.GuanAiBao;
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// 获取用户详情
    /// </summary>
    [Raldatro.Application.Api.VerifyAttribute.VerifyAuth(true)]
    public class GetUserInfo : ResponseOutput
    {
        /// <summary>
        /// method name
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetUserInfo;
            }
        }

        /// <summary>
        /// Handle Request
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var mds = LogingSession.mds;
            Guid LogiID = LogingSession.id;
            string site = XMLSystem.XMLAPI.confings("LOGIN_SITE");
            var bll = new UserInfo();
            var res = new GpsModel.GuanAibao.User();
            res = bll.GetByAccountId(LogiID);
            // When no user exists for the account, the handler returns a 500 failure.
            if (res == null)
                return Response.Fail("", 500);
            // Gender is sent as its integer value. UserPic is "" when no picture is stored;
            // otherwise it is site +
            // "/GetDateServices.asmx/GetDate?method=DownGuanAiBaoUserPic&fileName=" + file +
            // "&mds=" + mds. This reply uses the single-argument Success overload.
            return Response.Success(new
            {
                UserId = res.Id,
                UserName = res.UserName,
                UserPic = string.IsNullOrEmpty(res.UserPic) ? "" : site + "/GetDateServices.asmx/GetDate?method=DownGuanAiBaoUserPic&fileName=" + res.UserPic + "&mds=" + mds,
                Gender = (int)res.Gender,
                res.Birthday
            });
        }
    }
}
