/*
 * Issues a device command for an app user, or reports on one already issued, and wraps either
 * result in the JSON envelope from JsonHelper.simpleJsonOut. With an empty command number,
 * SendCommand passes the user and command type to sendCommand, which calls CommandSend.SendData.
 * GetResultDescription turns the returned result type into Chinese text. With a command number, it
 * looks up the stored equipment command through the repository factory and reports whether that
 * command counts as done.
 */
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Cmd;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using Raldatro.LocationService.Dtos;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.LocationService.Dtos.YunZhiXingDtos;
using DBAccess;
using Raldatro.LocationService.Dtos.AppBlue;
using RaldatroKit.Lib.Json;
using Raldatro.GpsModel.Warn;
using System.Data.SqlClient;
using System.Data;
using Raldatro.XMLSystem;
using Raldatro.EquipmentCommand;
using Raldatro.GpsBasicsBll.Optimization.Alarm;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    public class SendCommandBll
    {

        #region 调用TCP发送指令
        /// <summary>
        /// 发送指令
        /// </summary>
        /// <param name="Sender">发送用户</param>
        /// <param name="cmdtype">指令类型</param>
        /// <returns></returns>
        public string SendCommand(Cmd_SenderDto Sender, string cmdtype, Guid cmdNo)
        {
            // Guid.Empty means there is no earlier command to check, so a new one is sent; any
            // other value is treated as the Id of a stored equipment command.
            if (cmdNo == Guid.Empty)
            {
                // 调用发送指令接口

                CommandReturnData cr = sendCommand(Sender, cmdtype);
                string message = "";
                CmmmandSendResultType type = cr.CmmmandSendResult;
                if (!cr.IsError)
                {
                    if (type == CmmmandSendResultType.SEND_OK)
                    {
                        message = GetResultDescription(type);
                    }
                    else
                    {
                        // ToUpper makes the match case-insensitive, so "safeOn" and "SAFEON" both
                        // take this branch.
                        if (cmdtype.ToUpper() == "SAFEON")
                        {
                            message = "设备将在两分钟后进入布防状态!";
                        }
                        else if (cmdtype.ToUpper() == "SAFEOFF")
                        {
                            message = "设备将在两分钟后进入撤防状态!";
                        }
                        else
                        {
                            message = "下达命令成功,设备正在响应!";
                        }
                    }
                }
                // IsError alone decides the envelope: success with code 0 or failure with code 1,
                // each carrying the description of the send result type.
                if (!cr.IsError)
                {
                    message = GetResultDescription(type);
                    return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, message, 0, "");
                }
                else
                {
                    // 表明发送失败
                    message = GetResultDescription(type);
                    return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(false, message, 1, "");
                }
            }
            else
            {
                int isSuccess = 0;
                IRepositoryFactory _repoitory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                // SingleOrDefault yields null when no row has this Id and throws if more than one
                // row does.
                var selectcmd = _repoitory.CreateEquipmentCmd().Query().Where(row => row.Id == cmdNo).SingleOrDefault();
                // A missing row is reported the same as a completed one, so isSuccess is 0 only
                // while the stored command exists and IsOK is not true.
                if (selectcmd == null || selectcmd.IsOK == true)
                {
                    isSuccess = 1;
                }
                var t = new
                {
                    cmdNo = cmdNo,
                    isSuccess = isSuccess
                };
                // The message text comes from the language key "alarmStatus" in the sender's
                // language, and the data field carries cmdNo and isSuccess serialised by ToJson.
                return RaldatroKit.Lib.Json.JsonHelper.simpleJsonOut(true, XMLAPI.langs(Sender.Language, "alarmStatus"), 0, t.ToJson());
            }
        }
        /// <summary>
        /// 调用发送指令
        /// </summary>
        /// <returns></returns>
        public CommandReturnData sendCommand(Raldatro.LocationService.Dtos.AppBlue.Cmd_SenderDto Sender, string cmdtype)
        {
            // 调用发送指令接口
            CommandSend cs = new CommandSend();

            // Only the username and the converted command type come from the caller; the time is
            // the current UTC time and the last argument is always empty.
            CommandReturnData cr = cs.SendData(Sender.Username, DateTime.UtcNow, cmdtype.ToEnum<CommandTypeEnum>(), "");

            return cr;
        }
        /// <summary>
        /// 转换错误类型
        /// </summary>
        /// <returns></returns>
        private string GetResultDescription(CmmmandSendResultType type)
        {
            string description = "";
            // Result types with no case here fall through with description left as an empty
            // string.
            switch (type)
            {
                case CmmmandSendResultType.Support:
                    description = "支持指令";
                    break;
                case CmmmandSendResultType.Nonsupport:
                    description = "不支持指令";
                    break;
                case CmmmandSendResultType.SEND_OK:
                    description = "指令发送成功";
                    break;
                case CmmmandSendResultType.USER_LEAVE:
                    description = "设备离线,指令会在设备上线时发送到设备";
                    break;
                case CmmmandSendResultType.Fail:
                    description = "发送失败";
                    break;
                case CmmmandSendResultType.DeviceNot:
                    description = "设备不存在";
                    break;
                case CmmmandSendResultType.PWD_ERROR:
                    description = "密码错误";
                    break;
            }
            return description;
        }
        #endregion
    }
}
