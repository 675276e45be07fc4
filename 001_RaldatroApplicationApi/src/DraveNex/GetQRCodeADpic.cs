/*
 * Serves a QR code advertising picture by name without login. GetQRCodeADpicBll loads the bytes,
 * which are returned as a file response labelled image/jpeg. When no bytes come back, the caller
 * gets a file failure.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 二维码广告图片获取
    /// </summary>
    [VerifyAuth(false)]
    public class GetQRCodeADpic : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetQRCodeADpic;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string picName = GetParameters("PicName");
            byte[] fileData = new GetQRCodeADpicBll().GetQRCodeAD(picName);

            if (fileData != null)
                return Response.SuccessFile(picName,fileData,"image/jpeg");
            return Response.FailFile();
        }
    }
}
