/*
 * Returns a customer's expiry reminders. It parses custid as a Guid, calls
 * GetExpireRemindBll.GetExpireInfo, and wraps the result in a DataInfo with the flag set to true.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 获取客户有效期到期提醒
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class getExpireRemind : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getExpireRemind; }
        }
        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            // new Guid(string) throws when custid is missing or malformed.
            Guid custId = new Guid(GetParameters("custid"));          
            Raldatro.GpsBasicsBll.User4Sinfo.GetExpireRemindBll GetBll = new Raldatro.GpsBasicsBll.User4Sinfo.GetExpireRemindBll();
            // The flag is always true here, even when GetExpireInfo returns no data.
            return new DataInfo<bool, Raldatro.LocationService.Dtos.User4Sinfo.GetExpireRemindDto>(true, GetBll.GetExpireInfo(custId));        
        }
    }
}
