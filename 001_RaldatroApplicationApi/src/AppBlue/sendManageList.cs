/*
 * Answers every request with a successful legacy JSON reply holding an empty template list.
 */
using Raldatro.Application.Api.Old;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Infrastructure;
using RaldatroKit.Lib.RenrinexException;
using Raldatro.GpsBasicsBll;
using Raldatro.EquipmentCommand;
using Raldatro.XMLSystem;
using Raldatro.Framework.ToolKit;
using RaldatroKit.Lib.Json;

namespace Raldatro.Application.Api.AppBlue
{
    /// <summary>
    /// 返回预设下发模版指令
    /// </summary>
    [VerifyAuth(false)]
    public class sendManageList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.sendManageList; }
        }

        protected override object HandleRequest()
        {
            // The reply is fixed: success true, the localized successQuery message, status 0 and
            // "[]".
            return JsonHelper.simpleJsonOut(true, lang("successQuery"), 0, "[]");
        }
    }
}
