/*
 * Returns every system role listed by GetSystemRoleListBll.GetSystemRoleList in a success
 * response. No request parameter or session value is passed to that call.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取系统角色列表
    /// </summary>
    [VerifyAuth(true)]
    public class GetSystemRoleList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetSystemRoleList; }
        }

        protected override object HandleRequest()
        {
            var result = new GetSystemRoleListBll().GetSystemRoleList();
            return Response.Success("", result);
        }
    }
}
