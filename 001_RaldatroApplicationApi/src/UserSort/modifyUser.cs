/*
 * Updates a device's stored profile. It reads the request fields, turns blank text into defaults
 * and bad numbers into 0, and hands everything to ModifyUserBll.ModifyUserInfo along with the
 * session's grade and id. The attributes restrict the call to accounts that have equipment-info
 * modify rights over the device named by user_id. A positive result means the update was applied;
 * zero or less is reported with the reply CAR_NUM_DUPLICATE.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using System;

namespace Raldatro.Application.Api.UserSort
{
    [VerifyAuth(IsExperienceAccount = true)]
    [VerifyExperience(IsFilter = true)]
    [VerifyDeviceIdOperation("user_id")]
    [VerifyModularOperation(OperationAuthorityType.EquipmentInfoModify)]
    public class modifyUser : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyUser; }
        }

        protected override object HandleRequest()
        {
            // info is required: a missing or non-numeric value makes int.Parse throw before any
            // other field is read.
            int info = int.Parse(GetParameters("info"));
            // Blank optional text fields become an empty string, so these fields reach the Bll as
            // "" rather than null.
            string deviceRemark = string.IsNullOrEmpty(GetParameters("deviceRemark")) ? "" : GetParameters("deviceRemark");
            // sex is upper-cased, e.g. "m" becomes "M".
            string sex = string.IsNullOrEmpty(GetParameters("sex")) ? "" : GetParameters("sex").ToUpper();
            string user_name = string.IsNullOrEmpty(GetParameters("user_name")) ? "" : GetParameters("user_name");
            string remark = string.IsNullOrEmpty(GetParameters("remark")) ? "" : GetParameters("remark");
            string owner = string.IsNullOrEmpty(GetParameters("owner")) ? "" : GetParameters("owner");
            string tel = string.IsNullOrEmpty(GetParameters("tel")) ? "" : GetParameters("tel");
            string phone = string.IsNullOrEmpty(GetParameters("phone")) ? "" : GetParameters("phone");
            // A blank iconType falls back to "22".
            string iconType = string.IsNullOrEmpty(GetParameters("iconType")) ? "22" : GetParameters("iconType");
            string out_time = string.IsNullOrEmpty(GetParameters("out_time")) ? "" : GetParameters("out_time");
            string carColor = string.IsNullOrEmpty(GetParameters("carColor")) ? "" : GetParameters("carColor");
            string VideoConfig = string.IsNullOrEmpty(GetParameters("VideoConfig")) ? "" : GetParameters("VideoConfig");
            string VendorCode = string.IsNullOrEmpty(GetParameters("VendorCode")) ? "" : GetParameters("VendorCode");
            string OwnerId = string.IsNullOrEmpty(GetParameters("OwnerId")) ? "" : GetParameters("OwnerId");
            string TerminalType = string.IsNullOrEmpty(GetParameters("TerminalType")) ? "" : GetParameters("TerminalType");
            string DeviceCode = string.IsNullOrEmpty(GetParameters("DeviceCode")) ? "" : GetParameters("DeviceCode");
            string InsuranceCompany = string.IsNullOrEmpty(GetParameters("InsuranceCompany")) ? "" : GetParameters("InsuranceCompany");
            string InsuranceTel = string.IsNullOrEmpty(GetParameters("InsuranceTel")) ? "" : GetParameters("InsuranceTel");
            string PoliceTel = string.IsNullOrEmpty(GetParameters("PoliceTel")) ? "" : GetParameters("PoliceTel");
            string AmbulanceTel = string.IsNullOrEmpty(GetParameters("AmbulanceTel")) ? "" : GetParameters("AmbulanceTel");
            string EmergencyContact = string.IsNullOrEmpty(GetParameters("EmergencyContact")) ? "" : GetParameters("EmergencyContact");
            string EmergencyContactTel = string.IsNullOrEmpty(GetParameters("EmergencyContactTel")) ? "" : GetParameters("EmergencyContactTel");
            // Unlike the other text fields, a blank use_time becomes a single space rather than an
            // empty string.
            string use_time = string.IsNullOrEmpty(GetParameters("use_time")) ? " " : GetParameters("use_time");

            // user_id is required; new Guid throws on a missing or malformed value.
            Guid user_id = new Guid(GetParameters("user_id"));
            int alarm = 0;
            int PColour = 0;

            // TryParse leaves 0 when the text is missing or not an integer, so alarm and PColour
            // quietly default to 0.
            int.TryParse(GetParameters("alarm"), out alarm);
            int.TryParse(GetParameters("PColour"), out PColour);

            // The numeric settings go through GetFloatData, so blank or bad text becomes 0 instead
            // of throwing.
            float sudu = GetFloatData(GetParameters("sudu"));
            float fuelPerHKM = GetFloatData(GetParameters("fuelPerHKM"));
            float fuelSize = GetFloatData(GetParameters("fuelSize"));
            float maxFuelV = GetFloatData(GetParameters("maxFuelV"));
            float minFuelV = GetFloatData(GetParameters("minFuelV"));
            float alarmFuel = GetFloatData(GetParameters("alarmFuel"));
            float FuelTotalHeight = GetFloatData(GetParameters("FuelTotalHeight"));
            float SpeedDuration = GetFloatData(GetParameters("SpeedDuration"));
            float HighTempAlarm = GetFloatData(GetParameters("HighTempAlarm"));
            float LowTempAlarm = GetFloatData(GetParameters("LowTempAlarm"));
            ModifyUserBll modify = new ModifyUserBll();
            // The arguments are positional and many share a type, so swapping two of them would
            // still compile but store values in the wrong fields.
            int result = modify.ModifyUserInfo(info, user_id, alarm, deviceRemark, sex, user_name, remark, owner, tel, phone, iconType, out_time,
                carColor, sudu, fuelPerHKM, fuelSize, maxFuelV, minFuelV, alarmFuel, FuelTotalHeight, LogingSession.grade, LogingSession.id, VideoConfig, HighTempAlarm, LowTempAlarm, VendorCode, OwnerId, TerminalType, DeviceCode, PColour, SpeedDuration, use_time, InsuranceCompany, InsuranceTel, PoliceTel, AmbulanceTel, EmergencyContact, EmergencyContactTel);
            // The reply CAR_NUM_DUPLICATE is sent for every non-positive result.
            if (result > 0)
                return new { status = true };
            else
                return new { status = false, reply = "CAR_NUM_DUPLICATE" };
        }

        /// <summary>
        /// Parses a float with TryParse in the current culture's number format and returns 0 for
        /// null, empty or unparsable text, e.g. "abc" gives 0.
        /// </summary>
        private float GetFloatData(string param)
        {
            float result = 0f;
            float.TryParse(param, out result);
            return result;
        }
    }
}
