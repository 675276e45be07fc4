/*
 * Fetches one owner insurance record through VehicleFilesBll by the Guid in the Id parameter and
 * returns it in a success response.
 */
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Enterprise
{
    [VerifyAuth(true)]
    /// <summary>
    /// 根据车主档保险Id获取车主保险信息
    /// </summary>
    public class GetInsuranceInfoById : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetInsuranceInfoById; }
        }

        protected override object HandleRequest()
        {
            // new Guid throws on a missing or malformed Id, so GetInsuranceInfo is only reached
            // with a parsed value.
            Guid Id = new Guid(GetParameters("Id"));
            var insuranceInfo = new VehicleFilesBll().GetInsuranceInfo(Id);
            return Raldatro.Application.Api.Response.Success(insuranceInfo);
        }
    }
}
