/*
 * Saves the vehicle data linked to a device. Each field is read individually from the request into
 * a GetVehicleInfoDto, so the read DTO also serves as the write model.
 * VehicleFilesBll.SetVehicleInfo reports the outcome as a boolean.
 */
using System;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;

namespace Raldatro.Application.Api.Enterprise
{
    /// <summary>
    /// 修改或添加设备绑定的车辆信息
    /// </summary>
    [VerifyAuth(true)]
    [VerifyExperience(true)]
    [VerifyDeviceIdOperation("Id")]
    public class SetVehicleInfoById : ResponseOutput
    {
        public override MethodEnum Method => MethodEnum.SetVehicleInfoById;

        protected override object HandleRequest()
        {
            // The DTO is built field by field rather than bound from the request. Id must be a
            // valid Guid and RegistrationDate a valid long, or parsing throws; the string fields
            // are passed as read, without checks.
            var para = new GetVehicleInfoDto
            {
                Id = Guid.Parse(GetParameters("Id")),
                CarPhone = GetParameters("CarPhone"),
                CarType = GetParameters("CarType"),
                CarDoBusinessPattern = GetParameters("CarDoBusinessPattern"),
                CarNumColor = GetParameters("CarNumColor"),
                CarColor = GetParameters("CarColor"),
                CarBrand = GetParameters("CarBrand"),
                FuelTankModel = GetParameters("FuelTankModel"),
                DVRDeviceId = GetParameters("DVRDeviceId"),
                TransportCertificateNumber = GetParameters("TransportCertificateNumber"),
                LineProperty = GetParameters("LineProperty"),
                FilesNumber = GetParameters("FilesNumber"),
                RegistrationDate = long.Parse(GetParameters("RegistrationDate")),
                EngineNumber = GetParameters("EngineNumber"),
                VehicleFrameNumber = GetParameters("VehicleFrameNumber"),
                UseCardNuber = GetParameters("UseCardNuber"),
                CheckSeat = GetParameters("CheckSeat"),
            };
            // A false result is reported as Error500 without saying which field was rejected.
            if (!new VehicleFilesBll().SetVehicleInfo(para)) return Response.Fail("", (int)ApiErrEnum.Error500);


            return Response.Success("");
        }
    }
}
