/*
 * Fetches the current vehicle hardware data for a device id through GetCarHardWaresBll. A null DTO
 * becomes a failure with code 500 and a message. Any other DTO is wrapped directly in an OutputRow
 * marked successful with code 200.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.Report
{
    /// <summary>
    /// 获取车况硬件数据2
    /// </summary>
    [VerifyAuth(true)]
    public class getCarHardWares : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getCarHardWares; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            GetCarHardWaresBll bll = new GetCarHardWaresBll();
            GetCarHardWaresDto dto = bll.GetCarHardWares(macid);
            if (dto == null) return Response.Fail("取车况数据报错", 500);
            return new Api.FormatOutput.Data.OutputRow(true, 200, "", dto);
        }
    }
}
