/*
 * Looks up the region code bound to a user, given by user_id, which the device check attribute
 * also reads. A null or empty code becomes a 500 failure; any other code is returned inside a
 * success response.
 */
namespace Raldatro.Application.Api.AdministrativeFence
{
    using System;
    using Gs.Top.FirstRoom;
    using Raldatro.GpsBasicsBll.AdministrativeFence;
    using Raldatro.LocationService.Dtos.AdministrativeFenceDtos;
    using Raldatro.Application.Api.VerifyAttribute;
    /// <summary>
    /// 描述：获取行政区域
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceIdOperation("user_id")]
    public class IsBindingEquipment : ResponseOutput
    {

        /// <summary>
        /// 重写Method
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.IsBindingEquipment;
            }
        }
        /// <summary>
        /// 处理结果
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            var isBindingEquipmentBll = new IsBindingEquipmentBll();
            // Unlike the TryParse calls in the binding handlers, the Guid constructor throws if
            // user_id is missing or malformed.
            Guid userId = new Guid(GetParameters("user_id"));
            string code = isBindingEquipmentBll.IsBindingEquipment(userId);
            // An empty string and null are treated the same, both meaning no bound region.
            return String.IsNullOrEmpty(code) ? Response.Fail("", 500) : Response.Success("", code);
        }
    }
}
