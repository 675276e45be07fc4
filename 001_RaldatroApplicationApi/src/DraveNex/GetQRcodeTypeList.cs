/*
 * Returns the QR code type list from QRcodeTypeBll to logged-in callers. It reads no parameters
 * and has no failure branch.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 查询二维码类型列表
    /// </summary>
    [VerifyAuth(true)]
    public class GetQRcodeTypeList : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetQRcodeTypeList;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // The list is passed to Response.Success as is, with an empty message.
            return Response.Success("",new QRcodeTypeBll().GetQRcodeTypeList());
        }
    }
}
