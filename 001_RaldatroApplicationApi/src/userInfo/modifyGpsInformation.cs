/*
 * Updates one named field of a device's information and reports the result, with a separate
 * message and error code when the field is the plate number. The attributes declare
 * authentication, an experience-account check, a device permission check on macid and an
 * overdue-device operation check.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using System.Web;
using Raldatro.Application.Api.FormatOutput.Data;
using Raldatro.LocationService.Dtos.UserInfo;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// modifyGpsInformation
    /// </summary>
    [VerifyAttribute.VerifyAuth]
    [VerifyAttribute.VerifyExperience]
    [VerifyAttribute.VerifyDeviceOperation("macid")]
    [VerifyAttribute.VerifyModularOperation(OperationAuthorityType.OverdueDeviceOperation)]
    public class modifyGpsInformation : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.modifyGpsInformation; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            string fieldName = GetParameters("fieldName");
            string fieldValue = GetParameters("fieldValue");

            modifyGpsInformationBll modifyGpsInfo = new modifyGpsInformationBll();
            // fieldName and fieldValue are passed on as given; no field-name check is done here.
            bool result = modifyGpsInfo.ModifuGpsInfo(macid, fieldName, fieldValue);
            // For any field other than platenumber, a failure is a generic 500.
            if (fieldName != "platenumber")
                return result ? Response.Success("信息修改成功") : Response.Fail("信息修改失败", 500);
            else
                return result ? Response.Success("车牌号修改成功") : Response.Fail("车牌号已存在，修改失败", (int)LocationService.Dtos.ErrEnumDto.ApiErrDto.GpsPlateNumberExist);
        }
    }
}
