/*
 * Answers the getHelp method by reading the macid parameter, asking GetHelpBll for the matching
 * GpsWarningTelNumberDto, and returning it as a success. When the lookup yields null, the caller
 * gets a failure with code 500 and an empty message.
 */
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using System;
namespace Raldatro.Application.Api.GpsUser4S
{
    /// <summary>
    /// 获取手机助手绑定的电话
    /// </summary>
    [VerifyAuth(true)]
    public class getHelp : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getHelp; }
        }
        protected override object HandleRequest()
        {
            GetHelpBll help = new GetHelpBll();
            String macid = GetParameters("macid");
            GpsWarningTelNumberDto dto = help.GetHelp(macid);
            if (dto != null)
                return Response.Success("",dto);
            return Response.Fail("",500);
        }
    }
}
