/*
 * Lists the QR codes of the logged-in account, taking the id only from LogingSession.
 * GetQRCodeListBll builds the list; a non-null list is returned as an array and null becomes code
 * 500.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.DraveNex;
using Raldatro.LocationService.Dtos.DraveNexDtos;
using System.Collections.Generic;
namespace Raldatro.Application.Api.DraveNex
{
    /// <summary>
    /// 获得二维码列表
    /// </summary
    [VerifyAuth(true)]
    public class GetQRCodeList : ResponseOutput
    {
        public override MethodEnum Method { get { return MethodEnum.GetQRCodeList; } }
        protected override object HandleRequest()
        {
            Guid sortId = LogingSession.id;
            GetQRCodeListBll bll = new GetQRCodeListBll();
            List<GetQRCodeListDto> result = bll.GetQRCodeList(sortId);
            if (result != null)
            {
                return Response.Success("", result.ToArray());
            }
            return Response.Fail("", 500);

        }
    }
}
