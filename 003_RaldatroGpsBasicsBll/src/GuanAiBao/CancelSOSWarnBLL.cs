/*
 * Cancels a device's SOS alarm state by sending a command to the device. CancelSOS looks up the
 * device id from a user id and judges success only by the send result. CancelSOSByMacid also marks
 * the device's recent alarms as handled through SetAlarmClassifyBll. It reports success if either
 * the command was accepted or the alarms were marked.
 */
using RaldatroKit.LogAppender;
using Raldatro.GpsBasicsBll.Alarm;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Dtos.OutputDtos;


using System.Net.Http;
using Newtonsoft.Json;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    /// <summary>
    /// 取消SOS报警状态
    /// </summary>
    public class CancelSOSWarnBLL
    {
        /// <summary>
        /// 取消SOS报警状态
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public bool CancelSOS(Guid userid)
        {
            // The user record is loaded only to get its macid, which is then used for the command
            // send.
            var gpsServer = new GpsUserBll();
            string macid = gpsServer.LoadById(userid).macid;
            LogAppender.WEBError("macid:" + macid);
            // Sends CT_監護輔助求助 with parameter "1", stamped with the current UTC time.
            CommandReturnData result = new CommandSend().SendData(macid, DateTime.UtcNow, EquipmentCommand.CommandTypeEnum.CT_監護輔助求助, "1");
            // SEND_OK, Support and USER_LEAVE all count as the command being accepted. Any other
            // result is logged and yields false.
            var retList = new List<CmmmandSendResultType>();
            retList.Add(CmmmandSendResultType.SEND_OK);
            retList.Add(CmmmandSendResultType.Support);
            retList.Add(CmmmandSendResultType.USER_LEAVE);
            if (retList.Contains(result.CmmmandSendResult))
                return true;
            LogAppender.WEBError("result.CmmmandSendResult:" + result.CmmmandSendResult.ToString());
            return false;

        }

        /// <summary>
        /// 取消SOS报警状态
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public bool CancelSOSByMacid(string macid)
        {
            // Same command as CancelSOS, but addressed by macid directly, with no user lookup.
            CommandReturnData result = new CommandSend().SendData(macid, DateTime.UtcNow, EquipmentCommand.CommandTypeEnum.CT_監護輔助求助, "1");

            SetAlarmClassifyBll client = new SetAlarmClassifyBll();
            // Marks alarms with classify value 1 over a window from UTC midnight three days ago up
            // to now. For example, if it is now 15:00 on day D, the window starts at 00:00 on day
            // D-3.
            bool dealalarm = client.SetAlarmClassify(macid, 1, DateTime.UtcNow.Date.AddDays(-3), DateTime.UtcNow);

            var retList = new List<CmmmandSendResultType>();
            retList.Add(CmmmandSendResultType.SEND_OK);
            retList.Add(CmmmandSendResultType.Support);
            retList.Add(CmmmandSendResultType.USER_LEAVE);
            LogAppender.WEBError("dealalarm:" + dealalarm.ToString());
            // Both the command and the alarm update have already run by this point. Either one
            // succeeding is enough to return true.
            if (retList.Contains(result.CmmmandSendResult) | dealalarm)
                return true;
            LogAppender.WEBError("result.CmmmandSendResult:" + result.CmmmandSendResult.ToString());
            return false;

        }
    }
}
