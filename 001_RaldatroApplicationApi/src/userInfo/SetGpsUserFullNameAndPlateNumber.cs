/*
 * Reads the macid, full name, plate number, picture, contact name, contact phone, SIM and mileage
 * from the request and copies them into a SetEquipmentInfoDto.
 * SetGpsUserFullNameAndPlateNumberBll.SetGpsUserr then receives that one object, and its boolean
 * becomes an empty success or a 500 failure.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.LocationService.Dtos.UserInfo;

    /// <summary>
    /// 设置GpsUser FullName
    /// </summary>
    [VerifyAuth(true)]
    public class SetGpsUserFullNameAndPlateNumber : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.SetGpsUserFullNameAndPlateNumber; }
        }

        protected override object HandleRequest()
        {
            SetGpsUserFullNameAndPlateNumberBll SetGpsUserFullNameAndPlateNumberBll = new SetGpsUserFullNameAndPlateNumberBll();
            string macid = GetParameters("macid");
            string fullName = GetParameters("fullName");
            string plateNumber = GetParameters("plateNumber");
            string MactypePic = GetParameters("MactypePic"); //设备图片
            string LinkName = GetParameters("LinkName"); //设备联系人
            string LinkTel = GetParameters("LinkTel"); //设备联系人手机
            // Only sim and Mileage are normalised to an empty string when absent. The other six
            // values are passed on exactly as GetParameters returns them.
            string sim = string.IsNullOrEmpty(GetParameters("sim")) ? "" : GetParameters("sim");
            // Mileage is kept as text and is not parsed or range-checked in this handler.
            string Mileage = string.IsNullOrEmpty(GetParameters("Mileage")) ? "" : GetParameters("Mileage");

            SetEquipmentInfoDto dto = new SetEquipmentInfoDto();
            dto.Macid = macid;
            dto.FullName = fullName;
            dto.PlateNumber = plateNumber;
            dto.MactypePic = MactypePic;
            dto.LinkName = LinkName;
            dto.LinkTel = LinkTel;
            dto.Sim = sim;
            dto.Mileage = Mileage;
            if (SetGpsUserFullNameAndPlateNumberBll.SetGpsUserr(dto))
                return Response.Success("");
            else
                return Response.Fail("", 500);
        }
    }
}
