/*
 * Trims the info text, parses school_id as a Guid, and returns
 * SearchDeviceInfoBll.SearchDeviceInfo's result directly. Unlike SearchSimInfo, no time zone is
 * passed.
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
    public class searchDeviceInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.searchDeviceInfo; }
        }

        protected override object HandleRequest()
        {
            var info = GetParameters("info").Trim();
            // new Guid throws on a missing or malformed school_id.
            Guid schoolId = new Guid(GetParameters("school_id"));
            var bll = new SearchDeviceInfoBll();
            return bll.SearchDeviceInfo(info, schoolId);
        }

    }
}
