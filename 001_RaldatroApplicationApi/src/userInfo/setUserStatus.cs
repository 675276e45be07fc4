/*
 * Passes the macid, command number, command text, parameters, password and command password from
 * the request to SetUserStatusBll.SetUserStatus, along with the session's user id, login type and
 * language. The returned info is flattened into an anonymous object carrying its success, err,
 * info, data and message fields plus a derived code.
 */
namespace Raldatro.Application.Api.userInfo
{
    using Raldatro.Application.Api.FormatOutput.Data;
    using Raldatro.Application.Api.VerifyAttribute;
    using Raldatro.GpsBasicsBll.UserInfo;
    using Raldatro.GpsModel;
    using Raldatro.LocationService.Dtos.GpsUserDto;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    using System;

    /// <summary>
    /// 断油电、解锁、锁车
    /// </summary>
    [VerifyAuth(true)]
    public class setUserStatus : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.setUserStatus; }
        }

        protected override object HandleRequest()
        {
            SetUserStatusBll SetUserStatusBll = new SetUserStatusBll();

            string param = GetParameters("macid");
            string cmdNo = GetParameters("cmdNo");
            string cmd = string.IsNullOrEmpty(GetParameters("cmd")) ? "" : GetParameters("cmd");
            string paramInfo = GetParameters("param");
            string pwd = GetParameters("pwd");
            string cmdPassword = GetParameters("cmdPwd");//发送命令密码

            var userId = LogingSession.id;
            var loginType = LogingSession.LoginType;

            var info = SetUserStatusBll.SetUserStatus(param, cmdNo, cmd, paramInfo, pwd, userId, loginType, cmdPassword, LogingSession.language);
            // code is 500 whenever err converts to a number above zero and 200 otherwise. For
            // example, err "0" gives 200 and "3" gives 500; Convert.ToInt32 throws if err cannot
            // be converted.
            return new { success = info.success, err = info.err, info = info.info, data = (object)info.data, message = info.message, code = Convert.ToInt32(info.err) > 0 ? 500 : 200 };
        }
    }
}
