/*
 * Deletes alarm records named in the checkedStr parameter through
 * DeleteAlarmLogBll.DeleteAlarmLog. The boolean result becomes an empty success or failure code
 * 500.
 */
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    ///删除报警记录
    /// </summary>
    [VerifyAuth(isAdmin: true)]
    public class deleteAlarmLog : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.deleteAlarmLog; }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        protected override object HandleRequest()
        {
            Raldatro.GpsBasicsBll.User4Sinfo.DeleteAlarmLogBll bll = new Raldatro.GpsBasicsBll.User4Sinfo.DeleteAlarmLogBll();
            // checkedStr is passed as one raw string; how it is split into record keys is left to
            // the business layer.
            string checkedStr = GetParameters("checkedStr");
            // A false result is reported only as code 500.
            if (bll.DeleteAlarmLog(checkedStr))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
