/*
 * Returns the authorized-record list from EmpowerServerBll.GetAuthorizedList for the session's own
 * id; no request parameters are read.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 2019/6/27 授权记录查询（新增授权信息按设备接收群组、设备分组显示）
    /// </summary>
    [VerifyAuth(true)]
    public class EmpowerGetAuthorizedList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.EmpowerGetAuthorizedList; }
        }

        protected override object HandleRequest()
        {
            EmpowerServerBll bll = new EmpowerServerBll();
            return Response.Success("", bll.GetAuthorizedList(LogingSession.id));
        }
    }
}
