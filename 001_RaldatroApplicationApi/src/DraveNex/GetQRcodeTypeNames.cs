/*
 * Returns the QR code type names from QRcodeTypeBll to a logged-in caller. It reads no parameters
 * and answers only through Response.Success.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///用户类型列表
    /// </summary>
    [VerifyAuth(true)]
    public class GetQRcodeTypeNames : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetQRcodeTypeNames;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            // Whatever GetQRcodeNames returns goes back as the payload without change.
            return Response.Success("", new QRcodeTypeBll().GetQRcodeNames());
        }
    }
}
