/*
 * Lists the commands sent to the device named by macid. It asks GetSendCmdListBll for count rows,
 * or 50 when count is absent, using the session's time zone. A null list is turned into a failure.
 */
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.Cmd;

namespace Raldatro.Application.Api.Cmd
{
    /// <summary>
    /// 获取指令下发列表
    /// </summary>
    [VerifyAuth(true)]
    public class GetSendCmdList : ResponseOutput
    {
        /// <summary>
        /// 接口方法
        /// </summary>
        public override MethodEnum Method
        {
            get
            {
                return MethodEnum.GetSendCmdList;
            }
        }

        /// <summary>
        /// 业务方法
        /// </summary>
        /// <returns></returns>
        protected override object HandleRequest()
        {
            string describe = string.Empty; //接收异常信息变量
            string macId = GetParameters("macid");
            // Only a null or empty count gets the default of 50; a present but non-numeric value
            // makes int.Parse throw.
            int count = string.IsNullOrEmpty(GetParameters("count")) ? 50 : int.Parse(GetParameters("count"));//每次显示条数
            var Orderlist = new GetSendCmdListBll().GetSendCmdList(count, macId, ref describe, (int)LogingSession.timeZone); //获取用户下发指令
            // describe is filled by reference inside the business call and becomes the fail
            // message when the list is null.
            return Orderlist == null ? Response.Fail(describe, 500) : Response.Success("", Orderlist.ToArray());
        }
    }

}
