/*
 * Returns the system name list from GetSystemRoleListBll.GetSystemNameList in a success response.
 * It reads no request parameters and passes nothing to the business call.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取系统名称列表
    /// </summary>
    [VerifyAuth(true)]
    public class GetSystemNameList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetSystemNameList; }
        }

        protected override object HandleRequest()
        {
            var result = new GetSystemRoleListBll().GetSystemNameList();
            return Response.Success("", result);
        }
    }
}
