/*
 * Deletes maintenance records listed in the checkedStr parameter through
 * DeleteMantanceLogBll.DeleteMantanceInfo.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 保养信息
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class deleteMantanceLog : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.deleteMantanceLog; }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            string checkedStr = GetParameters("checkedStr");
            Raldatro.GpsBasicsBll.User4Sinfo.DeleteMantanceLogBll bllSearch = new Raldatro.GpsBasicsBll.User4Sinfo.DeleteMantanceLogBll();
            // The result goes back unwrapped, so its shape is whatever DeleteMantanceInfo returns
            // rather than a Response object.
            return bllSearch.DeleteMantanceInfo(checkedStr);
        }
    }
}
