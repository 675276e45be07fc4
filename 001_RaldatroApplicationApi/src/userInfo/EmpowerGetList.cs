/*
 * Returns authorizations for the session's id, filtered by a type value that is passed to
 * EmpowerServerBll.GetList.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 授权查询
    /// </summary>
    [VerifyAuth(true)]
    public class EmpowerGetList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.EmpowerGetList; }
        }

        protected override object HandleRequest()
        {
            // A missing or empty type defaults to 0; a non-numeric one throws.
            int type = string.IsNullOrEmpty(GetParameters("type")) ? 0 : int.Parse(GetParameters("type"));
            EmpowerServerBll bll = new EmpowerServerBll();
            return Response.Success("", bll.GetList(LogingSession.id, type));
        }
    }
}
