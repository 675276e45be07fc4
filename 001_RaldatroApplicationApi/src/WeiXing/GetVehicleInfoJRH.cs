/*
 * Fetches vehicle information for the device given by Macid from VehicleInfoJRHBll, passing the
 * session time zone. The result is returned as a success without any null check.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.WeiXin;
using Raldatro.LocationService.Dtos.WeiXinDtos;

namespace Raldatro.Application.Api.WeiXing
{
    /// <summary>
    /// 获取车辆信息
    /// </summary>
      [VerifyAuth(true)]
    public class GetVehicleInfoJRH : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetVehicleInfoJRH; }
        }
        protected override object HandleRequest()
        {
            string Macid = GetParameters("Macid");
            GetVehicleInfoJRHDto recordInfo = new VehicleInfoJRHBll().GetVehicleInfo(Macid, this.LogingSession.timeZone);
            return Response.Success(recordInfo);
        }
    }
}
