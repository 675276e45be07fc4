/*
 * Returns one QR code type, looked up by the id parameter through QRcodeTypeBll. The id is passed
 * as a raw string, so this handler does no parsing or checking of it.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///获取单个二维码类型
    /// </summary>
    [VerifyAuth(true)]
    public class GetSingleQRcodeType : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetSingleQRcodeType;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string id = GetParameters("id");
            // There is no failure branch here; the lookup result is returned as success.
            return Response.Success("",new QRcodeTypeBll().GetSingleQRcodeType(id));
        }
    }
}
