/*
 * Checks account passwords and sends device commands. PossWordTesting reports whether the login's
 * password passes a simple weak-password test, unless a universal config entry or app setting
 * named IsFilterWeakPwd is "true". sendCommands optionally arms or disarms defence first. It then
 * verifies the account password and the device command password through CommandSend before asking
 * CommandSend to send the command, and returns the command id and result name.
 */
using Raldatro.EquipmentCommand;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.Enclosure;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.GpsUserDto;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Configuration;
using System.Text.RegularExpressions;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class SendCommandsBll
    {
        /// <summary>
        /// 密码是否需要验证
        /// </summary>
        /// <returns></returns>
        public bool PossWordTesting(Guid loginId, LoginTypeEnum loginType)
        {
            // The database config value is checked before the app setting; either one equal to
            // "true" makes the method return true without loading any password.
            string isFilter = new GpsUniversalConfigBll().Find<string>("IsFilterWeakPwd");
            if (isFilter == "true")
                return true;
            string isFilterWeakPwd = ConfigurationManager.AppSettings["IsFilterWeakPwd"];
            if (isFilterWeakPwd == "true")
                return true;
            // Matches one letter or digit followed by five copies of it; on a six-character
            // password, that means all six characters are the same, so "aaaaaa" or "111111" fail.
            Regex continuousRegular = new Regex(@"([0-9a-zA-Z])\1{5}");
            if (loginType == LoginTypeEnum.ENTERPRISE)
            {
                var ownsort = new UserSort.GpsUserSortBll().Load(loginId);
                if (ownsort.password == "123456")
                    return false;
                if (ownsort.password.Length == 6)
                {
                    if (continuousRegular.IsMatch(ownsort.password))
                        return false;
                }
            }
            else if (loginType == LoginTypeEnum.USER)
            {
                // Logins of type USER always pass.
                return true;
            }
            else
            {
                // Any other login type is checked against the device user's pass field in the same
                // way.
                var ownsort = new GpsUserBll().LoadById(loginId);
                if (ownsort.pass == "123456")
                    return false;
                if (ownsort.pass.Length == 6)
                {
                    if (continuousRegular.IsMatch(ownsort.pass))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="macid">设备编号</param>
        /// <param name="cmd">命令名称</param>
        /// <param name="loginid">登录ID</param>
        /// <param name="sendTime">下发时间</param>
        /// <param name="cmdPwd">命令密码 不存在为空</param>
        /// <param name="lang">地图类型</param>
        /// <returns></returns>
        public GpsUserSendCommandsDto sendCommands(string macid, string cmd, string pwd, string param, LoginTypeEnum loginType, Guid login_id, DateTime sendTime, string cmdPwd, string lang = "cn")
        {
            if (cmd == "SAFEON" || cmd == "SAFEOFF")
            {
                // SAFEON maps to 1 and SAFEOFF to 0; the map provider is "BAIDU" for lang "cn" and
                // "GOOGLE" for anything else. This runs before the password checks below.
                int safeType = cmd == "SAFEON" ? 1 : 0;
                SetDefenceBll setDefence = new SetDefenceBll();
                setDefence.SetDefence(macid, safeType, lang == "cn" ? "BAIDU" : "GOOGLE", lang);
            }
            CommandSend command = new CommandSend();
            CommandTypeEnum comTypeEnum;
            command.IsCommandType(cmd, out comTypeEnum);
            GpsUserSendCommandsDto returnDto = new GpsUserSendCommandsDto();
            // Either password failure returns Guid.Empty as CmdNo with PWD_ERROR, and nothing is
            // sent.
            if (!command.AuthPassWord(login_id, pwd, comTypeEnum, loginType))
            {
                returnDto.CmdNo = Guid.Empty;
                returnDto.ReturnMsg = CmmmandSendResultType.PWD_ERROR.ToString();
                return returnDto;
            }
            if (!command.AotuCmdPassWord(macid, comTypeEnum, cmdPwd))
            {
                returnDto.CmdNo = Guid.Empty;
                returnDto.ReturnMsg = CmmmandSendResultType.PWD_ERROR.ToString();
                return returnDto;
            }
            // CmdNo and ReturnMsg come from CommandSend's result; ReturnMsg is the enum member's
            // name.
            var result = command.SendData(macid, sendTime, comTypeEnum, param);
            returnDto.CmdNo = result.CommandId;
            returnDto.ReturnMsg = result.CmmmandSendResult.ToString();
            return returnDto;
        }
    }
}
