/*
 * Sends one command to every device of a group, optionally limited to devices whose equipment
 * record names a given platform. The command text is checked first, and the group's GpsUser rows
 * then supply the macids. When a platform is given, an equipment lookup filters those macids.
 * CommandSend.SendData delivers the command with the current UTC time and returns results grouped
 * by result type.
 */
using Raldatro.EquipmentCommand;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.ZhiNengJianKong
{
    public class BatchSendCommandByUserBll
    {
        /// <summary>
        /// 批量发送命令
        /// </summary>
        /// <param name="custid">集团id</param>
        /// <param name="cmd">命令</param>
        /// <param name="param">命令参数</param>
        /// <param name="macName">平台</param>
        public Dictionary<CmmmandSendResultType, List<CommandReturnData>> BatchSendCommandByUser(Guid custid,string cmd,string param="",string macName="",string contain="")
        {
            // A null param becomes an empty string before it is passed on.
            if (string.IsNullOrEmpty(param))
            {
                param = "";
            }
            // macNameIsEmpty is true when macName has a value, and it turns on the platform filter
            // below.
            bool macNameIsEmpty = !string.IsNullOrEmpty(macName);
            bool containIsEmpty = !string.IsNullOrEmpty(contain);
            CommandTypeEnum commandType;
            CommandSend commandsend = new CommandSend();
            // An unsupported command returns null before any database work; otherwise commandType
            // carries the parsed type to SendData.
            if(commandsend.IsCommandType(cmd,out commandType) == CmmmandSendResultType.Nonsupport)
            {
                return null;
            }
            //1.要通过集团id找到该用户列表
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var guserrespoistory = factory.CreateGpsUser();
            var gusers = guserrespoistory.Query().Where(row => row.SortID == custid).ToList();
            //2.循环通过gpsuser所有平台
            var userMacids =new List<string>();
            // Equipment for all macids is loaded in one call, and only when filtering by platform.
            var guwnership = macNameIsEmpty ? new GpsEquipmentBll().LoadOrDefaultDict(gusers.Select(row => row.macid).ToArray()) : null;
            foreach(var row in gusers)
            {
                if (macNameIsEmpty)
                {
                    GpsEquipment gu;
                    // A macid absent from the lookup is dropped, and the platform match uses
                    // exact, case-sensitive string equality.
                    if (guwnership.TryGetValue(row.macid, out gu))
                    {
                        //平台相同才发命令
                        if (gu.macname == macName)
                        {
                            userMacids.Add(row.macid);
                        }
                    }
                }
                else
                {
                    // Without a platform filter, every GpsUser macid in the group is kept.
                    userMacids.Add(row.macid);
                }
            }
            return commandsend.SendData(userMacids, DateTime.UtcNow, commandType, param);
        }
    }
}
