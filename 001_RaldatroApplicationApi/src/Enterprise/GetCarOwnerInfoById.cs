/*
 * Looks up one car owner record through VehicleFilesBll by the Guid in the Id parameter and
 * returns it in a success response.
 */
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.GpsModel.Enterprise;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.Enterprise
{
    [VerifyAuth(true)]
    /// <summary>
    /// 根据车主档案Id获取车主信息
    /// </summary>
    public class GetCarOwnerInfoById : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.GetCarOwnerInfoById; }
        }

        protected override object HandleRequest()
        {
            // new Guid throws when Id is missing or is not a valid Guid string, so the lookup only
            // runs with a parsed value.
            Guid Id = new Guid(GetParameters("Id"));
            var  carOwnerInfo =new VehicleFilesBll().GetCarOwnerInfo(Id);
            return Raldatro.Application.Api.Response.Success(carOwnerInfo);
        }
    }
}
