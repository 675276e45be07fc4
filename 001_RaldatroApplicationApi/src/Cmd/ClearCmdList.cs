/*
 * Lets a logged-in caller clear the commands queued for one device. It reads the macid parameter
 * and passes it to GetSendCmdListBll.ClearCmd, and the boolean that comes back picks a success or
 * a fail response.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Cmd;

namespace Raldatro.Application.Api.Cmd
{
    /// <summary>
    /// 清除命令
    /// </summary>
    [VerifyAuth(true)]
    public class ClearCmdList : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.ClearCmdList;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string macId = GetParameters("macid");
            // The boolean alone decides the answer: false becomes a fail with code 500 and an
            // empty message.
            bool result = new GetSendCmdListBll().ClearCmd(macId);
            if (result)
            {
                return Response.Success("");
            }
            else
            {
                return Response.Fail("", 500);
            }
        }

    }
}
