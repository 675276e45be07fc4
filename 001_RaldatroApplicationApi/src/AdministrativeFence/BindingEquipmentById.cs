/*
 * Binds one device, named by macid, to an administrative area given by its Guid. The device check
 * attribute runs against the same macid parameter, and the bind call's boolean becomes a success
 * or a 500 failure response.
 */
namespace Raldatro.Application.Api.AdministrativeFence
{
    using System;
    using Gs.Top.FirstRoom;
    using Raldatro.GpsBasicsBll.AdministrativeFence;
    using Raldatro.LocationService.Dtos.AdministrativeFenceDtos;
    using Raldatro.Application.Api.VerifyAttribute;

    /// <summary>
    /// 按设备号绑定行政区域
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceOperation("macid")]
    public class BindingEquipmentById : ResponseOutput
    {
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.BindingEquipmentById;
            }
        }

        protected override object HandleRequest()
        {
            Guid areaId = Guid.Empty;
            // If areaId is missing or malformed, TryParse leaves it as Guid.Empty, and that value
            // still reaches the bind call.
            Guid.TryParse(this.GetParameters("areaId"), out areaId);

            String macid = (String)GetParameters("macid");

            //绑定
            return new BindingEquipmentBll().BindingEquipment(macid, areaId) ? Response.Success("") : Response.Fail("", 500);

        }
    }
}
