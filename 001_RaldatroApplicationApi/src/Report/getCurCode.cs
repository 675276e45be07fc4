/*
 * Returns the route-linked trip information for a device: GetCurCodeBll.GetCurCode takes the macid
 * and the session language and returns a list of GetCurCodeDto, which is wrapped in a success
 * response.
 */
using System.Collections.Generic;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Dtos.CarHardWare;

namespace Raldatro.Application.Api.Report
{
    ///<summary>查询码上行程信息-路线关联</summary>
    [VerifyAuth(true)]
    public class getCurCode : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCurCode; }
        }

        protected override object HandleRequest()
        {
            GetCurCodeBll curCode=new GetCurCodeBll();
            string macid = GetParameters("macid");
            List<GetCurCodeDto> getCurCodeDto = curCode.GetCurCode(macid,LogingSession.language);
            return Response.Success("",getCurCodeDto);
        }
    }
}
