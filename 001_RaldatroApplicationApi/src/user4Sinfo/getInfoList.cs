/*
 * Returns the GetInfoListDto that GetInfoListBll builds for a macid, wrapped as a one-element
 * OutputRow.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Dtos.OtherConfig;

namespace Raldatro.Application.Api.user4Sinfo
{
    [VerifyAuth(true)]
    public class getInfoList : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getInfoList; }
        }

        protected override object HandleRequest()
        {
            var macid = GetParameters("macid");
            GetInfoListDto obj = new GetInfoListBll().GetInfoList(macid);
            // The OutputRow is built with true and 200 on this only path, so a null DTO still goes
            // out as the single row rather than as a failure.
            return new FormatOutput.Data.OutputRow(true, 200, "", new object[] { obj });
        }
    }
}
