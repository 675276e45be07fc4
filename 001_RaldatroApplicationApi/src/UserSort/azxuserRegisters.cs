/*
 * Registers a new system user tied to a device. The phone number serves as both username and
 * department name, and macid, plate number and password come from the request.
 * RegisteredAccount.Registere's ErrMessgeDto result is turned into a plain success/errorCode
 * object. On success, the new account's id is looked up by phone number and returned with it.
 */
using Raldatro.GpsBasicsBll.Registers;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.Application.Api.VerifyAttribute;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    ///  接口功能说明：
    ///  注册新系统用户（有SIM卡号）
    /// </summary>
    [VerifyAuth(false)]
    public class azxuserRegisters : ResponseOutput
    {
        ///<see cref="ResponseOutput"/>
        public override MethodEnum Method
        {
            get { return MethodEnum.azxuserRegisters; }
        }

        ///<see cref="ResponseOutput"/>
        protected override object HandleRequest()
        {
            string reg_macid = GetParameters("reg_macid");
            string reg_phone = GetParameters("reg_phone");
            string reg_num = GetParameters("reg_num");
            string reg_pass = GetParameters("reg_pass");

            // The same RegisteredAccount instance serves Registere and the later GetRegisterId,
            // which is called only on the success branch.
            RegisteredAccount RAccount = new RegisteredAccount();
            ErrMessgeDto errorCode = RAccount.Registere(new RegistereReqDto()
            {
                username = reg_phone,
                deptname = reg_phone,
                macid = reg_macid,
                platenumber = reg_num,
                password = reg_pass
            });

            if (errorCode == ErrMessgeDto.SUCCEED_200)
            {
                // The result is a plain object whose fields are all strings: success is "true" or
                // "false" and errorCode is "200", "400" or "500". It does not use the Response
                // helper.
                return new { success = "true", errorCode = "200", ok = "注册成功", guidid = RAccount.GetRegisterId(reg_phone) };
            }
            else if (errorCode == ErrMessgeDto.NoEquipment)
            {
                // NoEquipment and USEREXISTS each map to a 400 with a fixed message.
                return new { success = "false", errorCode = "400", err = "设备ID不存在" };
            }
            else if (errorCode == ErrMessgeDto.USEREXISTS)
            {
                return new { success = "false", errorCode = "400", err = "用户已存在" };
            }

            // Any other ErrMessgeDto ends with errorCode "500" and the enum member's name as err;
            // for example, REGISTERED gives err "REGISTERED".
            return new { success = "false", errorCode = "500", err = errorCode.ToString() };
        }
    }
}
