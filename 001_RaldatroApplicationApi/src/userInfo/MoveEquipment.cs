/*
 * Moves a device into a target group, choosing between two business-layer move routines based on
 * the session's client type and the bundleId parameter. It builds the same DTO as MoveDevice, but
 * failures carry the numeric value of the returned error code instead of a fixed 500.
 */
using Raldatro.GpsBasicsBll.Registers;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.RegistereDtos;
using System;
using System.Web;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 移动设备
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    [VerifyAttribute.VerifyExperience]
    [VerifyAttribute.VerifyCompanyOperation("id")]
    public class MoveEquipment : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.MoveEquipment; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            Guid id = new Guid(GetParameters("id"));
            string bundleId = GetParameters("bundleId");
            MoveDeviceDto dto = new MoveDeviceDto()
            {
                sortid = id,
                fullName = "",
                macid = macid,
                platenumber = ""
            };
            RegisteredAccount registeredAccount = new RegisteredAccount();
            ErrMessgeDto errCode;
            // && binds tighter than ||, so the WMS path is taken when bundleId is empty, or when
            // the session apply value is "app" in any case and bundleId contains the given
            // substring. For example, with apply "APP" and an empty bundleId, the left side is
            // false because IndexOf returns -1, but the right side is true, so WMSMoveDevice runs.
            if (LogingSession.apply.ToLower() == "app" && bundleId.IndexOf("xyYunchebaomu") > -1 || string.IsNullOrEmpty(bundleId))
            {
                errCode = registeredAccount.WMSMoveDevice(dto);
            }
            else
            {
                errCode = registeredAccount.MoveDevice(dto);
            }

            if (errCode == ErrMessgeDto.操作成功)
                return Response.Success("");

            // The error code's integer value is used as the failure code, so callers can tell the
            // failure reasons apart.
            return Response.Fail(errCode.ToString(), (int)errCode);
        }
    }
}
