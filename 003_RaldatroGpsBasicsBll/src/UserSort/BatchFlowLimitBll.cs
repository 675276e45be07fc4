/*
 * Sends a flow-limit command with the given value to a set of devices and returns the macids of
 * those whose command the sender reports as sent successfully.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Command;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class BatchFlowLimitBll
    {
        /// <summary>
        /// 批量设置设备流量限制
        /// </summary>
        public List<string> BatchFlowLimitInfo(string[] sim_idAry, string flows)
        {
            var command = new CommandSend();
            var list = command.SendData(sim_idAry.ToList(), DateTime.UtcNow, EquipmentCommand.CommandTypeEnum.FLOWLIMITATION, flows);
            List<string> individuals = new List<string>();
            // Only the SEND_OK group is read, so devices in any other result group are left out of
            // the returned list.
            foreach (var item in list[CmmmandSendResultType.SEND_OK])
            {
                individuals.Add(item.User.macid);
            }
            return individuals;
        }
    }
}
