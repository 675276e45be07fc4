/*
 * Forwards objectId, type, num and password to TimesRechargeForAdminBll and maps its result. 成功
 * gives an empty success, and anything else gives a failure with the BLL's description and numeric
 * code.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using System;
using System.Web;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(true)]
    public class TimesRechargeForAdmin:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.TimesRechargeForAdmin; }
        }
        protected override object HandleRequest()
        {
            Guid objectId = Guid.Parse(this.GetParameters("objectId"));
            string type = this.GetParameters("type");
            // num must parse as an int, but there is no sign or range check here, so zero or
            // negative values reach the BLL.
            int num = int.Parse( this.GetParameters("num"));
            string pwd = this.GetParameters("password");
            var result = new TimesRechargeForAdminBll().TimesRechargeForAdmin(objectId, type, num, pwd);
            if (result.ErrorCode== Raldatro.LocationService.Dtos.ErrEnumDto.ApiErrDto.成功) return Raldatro.Application.Api.Response.Success("");
            else return Raldatro.Application.Api.Response.Fail(result.ErrorDescribe, (int)result.ErrorCode);
        }
    }
}
