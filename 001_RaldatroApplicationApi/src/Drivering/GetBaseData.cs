/*
 * Returns the GetBaseDataDto that GetBaseDataBll builds for the macid in the request, wrapped as
 * success data. The macid is passed through without checks, and any failure handling rests with
 * the business layer.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Drivering;
using Raldatro.LocationService.Dtos.DriveringDtos;

namespace Raldatro.Application.Api.Drivering
{
    /// <summary>
    /// 获取BMS震动数据
    /// </summary>
    [VerifyAuth(true)]
    public class GetBaseData : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.GetBaseData;

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");

            GetBaseDataDto data = new GetBaseDataBll().GetBaseData(macid);

            return Response.Success("", data);
        }
    }
}
