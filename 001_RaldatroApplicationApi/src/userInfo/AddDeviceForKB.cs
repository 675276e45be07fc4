/*
 * Adds a device under the account given by login_id. It builds a MoveDeviceDtoSimple from request
 * fields and passes it to AddDeviceForCYHBll.AddDeviceForKB. OK yields success; any other result
 * fails with the numeric value of the returned ErrMessgeDto.
 */
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 添加设备（开游乐部特殊情况）
    /// </summary>
    [VerifyAuth(true)]
    public class AddDeviceForKB : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddDeviceForKB; }
        }

        protected override object HandleRequest()
        {
            // login_id from the request, not the session id, becomes the DTO's sortid; a non-Guid
            // value throws.
            Guid userid = Guid.Parse(GetParameters("login_id"));
            string platenumber = GetParameters("Platenumber");
            string macid = GetParameters("Macid");
            // Optional fields default to "" when they are missing or empty.
            string vinnumber = string.IsNullOrEmpty(GetParameters("VINNumber")) ? "" : GetParameters("VINNumber");
            string enginenumber = string.IsNullOrEmpty(GetParameters("EngineNumber")) ? "" : GetParameters("EngineNumber");
            string brand = string.IsNullOrEmpty(GetParameters("Brand")) ? "" : GetParameters("Brand");

            // The single Brand value fills both fullName and Models, so the two always carry the
            // same text.
            MoveDeviceDtoSimple dto = new MoveDeviceDtoSimple
            {
                macid = macid,
                Platenumber = platenumber,
                sortid = userid,
                VINNumber = vinnumber,
                EngineNumber = enginenumber,
                fullName = brand,
                Models = brand
            };

            ErrMessgeDto result = new AddDeviceForCYHBll().AddDeviceForKB(dto);

          
            if (result == ErrMessgeDto.OK)
            {
                return Response.Success("");
            }
            else
            {
                // The error enum's number doubles as the response code, so callers see the BLL's
                // exact error value.
                return Response.Fail("", (int)result);
            }
        }
    }
}
