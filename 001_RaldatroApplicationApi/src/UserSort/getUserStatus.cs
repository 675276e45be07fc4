/*
 * Returns status data for the device named by macid, wrapped in a fixed success envelope.
 */
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.GpsBasicsBll.UnReadMsg;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.LocationService.Infrastructure;
namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 获取用户状态
    /// </summary>
    [VerifyAuth(true)]
    public class getUserStatus : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getUserStatus; }
        }

        protected override object HandleRequest()
        {
            var macid = GetParameters("macid");
            GetUserStatusBll getuserstatsbll = new GetUserStatusBll();
            
            var datas = getuserstatsbll.GetUserInfo(macid);
            // res_state and res_code are strings, not a bool and a number. They are sent as "true"
            // and "200" whatever GetUserInfo returns, including null.
            return new
            {
                res_state = "true",
                res_code = "200",
                res_msg = "取状态成功",
                res_result = datas
            };
        }
    }
}
