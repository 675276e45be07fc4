/*
 * Fetches data for the VIN in the request through Brand4SServerBll.GetVehicleInfo and returns it
 * in a success response. This handler has no failure branch of its own.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.User4Sinfo;
namespace Raldatro.Application.Api.user4Sinfo
{
    /// <summary>
    /// 获取电子档案服务器数据
    /// </summary>
    [VerifyAuth(true)]
    public class Brand4GetVehicleInfo : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.Brand4GetVehicleInfo; }
        }

        protected override object HandleRequest()
        {
            var VINNumber = GetParameters("VINNumber");
            return Response.Success(new Brand4SServerBll().GetVehicleInfo(VINNumber));
        }
    }
}
