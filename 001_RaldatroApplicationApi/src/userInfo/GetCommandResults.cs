/*
 * Reports the status of a command identified by device macid and command number cmdNo by returning
 * GpsUserCommandBll.GetConmmandStatus as a success.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UserInfo;
namespace Raldatro.Application.Api.userInfo
{
    /// <summary>
    /// 发送命令查看命令结果状态
    /// </summary>
    [VerifyAuthAttribute(true)]
    public class GetCommandResults : ResponseOutput
    {
        /// <summary>
        /// 枚举
        /// </summary>
        public override MethodEnum Method
        {
            get { return MethodEnum.GetCommandResults; }
        }
        /// <summary>
        /// 方法
        /// </summary>
        protected override object HandleRequest()
        {
            string macid = GetParameters("macid");

            string cmdNo = GetParameters("cmdNo");

            GpsUserCommandBll cb = new GpsUserCommandBll();

            // There is no null check, so whatever status object comes back, including null, is
            // sent as success.
            return Response.Success("", cb.GetConmmandStatus(macid, cmdNo));
        }
    }
}
