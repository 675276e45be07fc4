/*
 * Binds a user, given by user_id, to an administrative region chosen by level and code. It calls
 * the overload of BindingEquipment that takes a Guid and maps its boolean result to a success or a
 * 500 failure response.
 */
namespace Raldatro.Application.Api.AdministrativeFence
{
    using System;
    using Gs.Top.FirstRoom;
    using Raldatro.GpsBasicsBll.AdministrativeFence;
    using Raldatro.LocationService.Dtos.AdministrativeFenceDtos;
    using Raldatro.Application.Api.VerifyAttribute;
    /// <summary>
    /// 描述：绑定行政区域
    /// </summary>
    [VerifyAuth(true)]
    public class EditBindingEquipment: ResponseOutput
    {
        public override MethodEnum Method
        {
            get 
            {
                return MethodEnum.EditBindingEquipment;
            }
        }

        protected override object HandleRequest()
        {

            int level = 0;
            int.TryParse(this.GetParameters("level"), out level);
            Guid userId = Guid.Empty;
            // If user_id is missing or malformed, userId stays Guid.Empty, and level likewise
            // falls back to 0; neither case is rejected here.
            Guid.TryParse(GetParameters("user_id"), out userId);
            String code = (string)GetParameters("code");
            //编辑
            return new BindingEquipmentBll().BindingEquipment(userId, level, code) ? Response.Success("") : Response.Fail("", 500);
      
        }
    }
}
