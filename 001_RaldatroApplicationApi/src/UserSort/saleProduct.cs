/*
 * Sells a device to another account. It copies the request parameters and the session's login id
 * into a SaleProductDto and hands it to SaleProductBll.SaleProductInfo. Whatever integer comes
 * back is returned as the reply.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.UserSort;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyDeviceOperation("sim_id")]
    public class saleProduct : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.saleProduct; }
        }

        protected override object HandleRequest()
        {
            SaleProductDto saleProductDto = new SaleProductDto();
            saleProductDto.login_id = LogingSession.id;
            // The "id" parameter names the account being sold to; a malformed GUID makes the Guid
            // constructor throw before any sale is attempted.
            saleProductDto.willSellToId = new Guid(GetParameters("id"));
            saleProductDto.school_id = new Guid(GetParameters("school_id"));
            // The "sim_id" parameter, the same one named in VerifyDeviceOperation, is stored as
            // macid.
            saleProductDto.macid = GetParameters("sim_id");
            saleProductDto.phone_num = GetParameters("phone_num");
            saleProductDto.out_time = GetParameters("out_time");
            saleProductDto.remark = GetParameters("remark");
            saleProductDto.userNames = GetParameters("userNames");

            SaleProductBll saleProduct = new SaleProductBll();
            int issale = saleProduct.SaleProductInfo(saleProductDto);

            // status is true whatever issale holds, so callers must read reply to learn the
            // outcome.
            return new { status = true, reply = issale };
        }
    }
}
