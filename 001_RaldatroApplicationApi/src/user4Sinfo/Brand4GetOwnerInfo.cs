/*
 * Looks up owner information for the VIN in the request through Brand4SServerBll.GetOwnerInfo. It
 * returns the result in a success response without checking whether anything was found.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;

namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 获取车主信息
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4GetOwnerInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4GetOwnerInfo; }
        }

        protected override object HandleRequest()
        {
            var VINNumber = GetParameters("VINNumber");
            return Response.Success(new Brand4SServerBll().GetOwnerInfo(VINNumber));
        }
    }
}
