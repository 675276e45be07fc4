/*
 * Attaches a sub-device to a user: userid, SubMacid, Radius and Remark are parsed and passed to
 * MachineServerBll.AddMachine, and the returned ApiErrDto is mapped to a response.
 */
using Raldatro.GpsModel;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using Raldatro.Authe;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 添加从设备
    /// </summary>
    [VerifyAuth(true)]
    [VerifyModularOperation(OperationAuthorityType.DeviceAdd)]
    public class AddMachine : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.AddMachine; }
        }

        protected override object HandleRequest()
        {
            Guid userid = new Guid(GetParameters("userid"));
            string submacid = GetParameters("SubMacid");
            // Radius must parse as an int, otherwise int.Parse throws before the BLL is called.
            int radius = int.Parse(GetParameters("Radius"));
            string remark = GetParameters("Remark");

            ApiErrDto result = new MachineServerBll().AddMachine(userid, submacid, radius, remark);
            // The two known failures return their own enum values as codes and OK returns success;
            // any other result falls through to the fixed message with code 500.
            switch (result)
            {
                case ApiErrDto.MachIsHaveUse:
                    return Response.Fail("", (int)ApiErrDto.MachIsHaveUse);
                case ApiErrDto.MachIsNotExist:
                    return Response.Fail("", (int)ApiErrDto.MachIsNotExist);
                case ApiErrDto.OK:
                    return Response.Success("");
            }
            return Response.Fail("未知异常", 500);
        }
    }
}
