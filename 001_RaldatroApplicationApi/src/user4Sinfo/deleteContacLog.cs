/*
 * Deletes contact records listed in the checkedStr parameter through
 * DeleteContacLogBll.DeleteContacInfo.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    ///联系人管理
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class deleteContacLog : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.deleteContacLog; }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            string checkedStr = GetParameters("checkedStr");        
            Raldatro.GpsBasicsBll.User4Sinfo.DeleteContacLogBll bllSearch = new Raldatro.GpsBasicsBll.User4Sinfo.DeleteContacLogBll();
            // The business layer's return value is passed back directly, not wrapped in
            // Response.Success or Response.Fail like most handlers here.
            return bllSearch.DeleteContacInfo(checkedStr);
        }
    }
}
