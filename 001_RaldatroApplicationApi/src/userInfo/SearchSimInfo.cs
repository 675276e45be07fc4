/*
 * Trims the info text and parses school_id as a Guid. It then returns
 * SearchSimInfoBll.SearchSimInfo's result for the session's time zone directly, without the
 * Response wrapper.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using System;

    /// <summary>
    /// 设备绑定的搜索框接口
    /// </summary>
    [VerifyAuth(true)]
    public class SearchSimInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SearchSimInfo; }
        }

        protected override object HandleRequest()
        {
            var info = GetParameters("info").Trim();
            // new Guid throws on a missing or malformed school_id, so no search is run.
            Guid schoolId = new Guid(GetParameters("school_id"));
            var bll = new SearchSimInfoBll();
            return bll.SearchSimInfo(info, schoolId, LogingSession.timeZone);
        }

    }
}
