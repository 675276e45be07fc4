/*
 * Binds a comma-free or delimited set of ids as received to an administrative region chosen by
 * level and code. BindingEquipmentBll does the work, and its boolean result becomes a success or a
 * 500 failure response.
 */
namespace Raldatro.Application.Api.AdministrativeFence
{
    using System;
    using Gs.Top.FirstRoom;
    using Raldatro.GpsBasicsBll.AdministrativeFence;
    using Raldatro.Application.Api.VerifyAttribute;
    /// <summary>
    /// 绑定行政区划 编辑
    /// </summary>
    [VerifyAuth(true)]
    public class BindingEquipment: ResponseOutput
    {
        public override MethodEnum Method
        {
            get 
            {
                return MethodEnum.BindingEquipment;
            }
        }

        protected override object HandleRequest()
        {
            int level = 0;
            // If level is missing or not a number, TryParse leaves it at 0, and 0 is passed on
            // rather than rejected.
            int.TryParse(this.GetParameters("level"), out level);
            String ids = (String)GetParameters("ids");
            String code = (String)GetParameters("code");

            //编辑
            return new BindingEquipmentBll().BindingEquipment(ids, level, code)? Response.Success(""): Response.Fail("", 500);
        }
    }
}
