/*
 * Looks up information for a numeric QR code on behalf of the logged-in user through
 * QueryQRCodeBll and returns the result as success.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using Raldatro.LocationService.Dtos.DraveNexDtos;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 二维码信息查询
    /// </summary>
    [VerifyAuth(true)]
    public class QueryQRCodeInfo : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.QueryQRCodeInfo;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            Guid id = LogingSession.id;
            // QRCode must be a whole number in the long range. A missing or non-numeric value
            // makes long.Parse throw, unlike DispenseQRCode, which checks its numbers with
            // TryParse.
            long code = long.Parse(GetParameters("QRCode"));
            var result = new QueryQRCodeBll().QueryQRCodeInfo(code,id);
            return Response.Success("", result);
        }
    }
}
