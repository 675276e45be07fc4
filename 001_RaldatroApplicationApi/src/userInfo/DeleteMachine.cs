/*
 * Removes a sub-device: macid and the userid Guid go to MachineServerBll.DeleteMachine, and a
 * false result becomes a 500 failure.
 */
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.Application.Api.VerifyAttribute;
using System;
using Raldatro.Authe;

namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 删除从设备
    /// </summary>
    [VerifyAuth(true)]
    [VerifyModularOperation(OperationAuthorityType.DeviceDelete)]
    public class DeleteMachine : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.DeleteMachine; }
        }

        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");
            Guid userid = new Guid(GetParameters("userid"));
            // The arguments go in the order userid, macid, the reverse of the order in which they
            // are read; new Guid throws on a malformed userid.
            if (!new MachineServerBll().DeleteMachine(userid, macid))
            {
                return Response.Fail("", 500);
            }
            else
            {
                return Response.Success("");
            }
        }
    }
}
