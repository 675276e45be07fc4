/*
 * Stores an advertising picture and link for the logged-in user. The uploaded Picture file and the
 * ADurl parameter go to SetQRCodeAdvertiseBll, whose boolean picks success or a 500 failure.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///二维码广告图片设置
    /// </summary>
    [VerifyAuth(true)]
    public class SetQRCodeAdvertise : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.SetQRCodeAdvertise;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            Guid id = LogingSession.id;
            string ADurl = GetParameters("ADurl");
            // GetFile reads the uploaded part named Picture, and this handler does not check that
            // it is present before calling the business layer.
            var picture = GetFile("Picture");
            bool result = new SetQRCodeAdvertiseBll().SetAdvertise(id, picture, ADurl);
            if (result)
                return Response.Success("");

            return Response.Fail("", 500);
        }
    }
}
