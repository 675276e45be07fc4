/*
 * Requests a receipt number for the ReceiptNumberParamDto bound from the request through
 * LDWSecurityBll.GetReceiptNumber, returning it as a receiptNumber field.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using System.Web;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.OtherConfig
{
    [VerifyAuth(false)]
    public class LDWGetReceiptNumber:ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.LDWGetReceiptNumber; }
        }
        protected override object HandleRequest()
        {
            ReceiptNumberParamDto reqille = this.GetParameters<ReceiptNumberParamDto>();
            // error starts as 请求失败 and is passed by ref. If the BLL returns an empty string
            // without setting error, this default becomes the failure code.
            ApiErrDto error = ApiErrDto.请求失败;
            string result= new LDWSecurityBll().GetReceiptNumber(reqille, ref error);
            if (result == "") return Raldatro.Application.Api.Response.Fail("", (int)error);
            else return Raldatro.Application.Api.Response.Success("",new {receiptNumber=result });
        }

    }
}
