/*
 * Updates one QR code type. The JSON data parameter becomes a QRcodeTypeDto, which goes to
 * QRcodeTypeBll together with the raw id string. A null DTO fails with an empty message, and a
 * false from the update is reported as an already-existing type.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///修改二维类型信息
    /// </summary>
    [VerifyAuth(true)]
    public class UpdateSingleQRcodeType : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.UpdateSingleQRcodeType;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string id = GetParameters("id");
            dynamic obj = GetParameters("data");
            // Unlike AddQRcodeType, this handler sets no AddTime, so the DTO is passed on exactly
            // as deserialised.
            QRcodeTypeDto bind = GetParameters("data").ToObject<QRcodeTypeDto>();
            if ((object)bind == null)
                return Response.Fail("", 500);
            // Every false from the update gets the same already-exists message and code 500.
            if ( !new QRcodeTypeBll().UpdateSingleQRcodeType(bind,id) )
                return Response.Fail("类型已存在！", 500);
            return Response.Success("");
        }
    }
}
