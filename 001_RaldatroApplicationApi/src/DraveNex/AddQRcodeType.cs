/*
 * Adds a QR code type from the JSON data parameter, deserialised into QRcodeTypeDto. The type is
 * stamped with the server's local time before QRcodeTypeBll stores it. A false from the business
 * layer is reported as an already-existing type.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using System;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    ///添加二维码类型
    /// </summary>
    [VerifyAuth(true)]
    public class AddQRcodeType : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.AddQRcodeType;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            dynamic obj = GetParameters("data");
            // ToObject comes from the Infrastructure namespace; when it yields null, the caller
            // gets a bare 500 failure.
            QRcodeTypeDto bind = GetParameters("data").ToObject<QRcodeTypeDto>();
            if ((object)bind == null)
                return Response.Fail("", 500);
            
            bind.AddTime = DateTime.Now;
            bool result = new QRcodeTypeBll().AddQRcodeType(bind);
            if (result)
                return Response.Success("添加成功");

            // Every false result gets this same message and code 500.
            return Response.Fail("添加失败，类型已存在！", 500);
        }
    }
}
