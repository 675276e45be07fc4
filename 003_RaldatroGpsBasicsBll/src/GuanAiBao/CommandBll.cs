/*
 * Sends a command of a given type to a device, stamped with the current UTC time.
 */
using System;
using System.Linq;

using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.UserInfo;

using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class CommandBll
    {
        /// <summary>
        /// Joins the parameters with commas, so ["1","60"] is sent as "1,60".
        /// </summary>
        public CommandReturnData SendCmd(EquipmentCommand.CommandTypeEnum commandType,string macid, string[] paramAry) {
            return new CommandSend().SendData(macid, DateTime.UtcNow, commandType, string.Join(",", paramAry));
        }
        public CommandReturnData SendCmd(EquipmentCommand.CommandTypeEnum commandType,string macid)
        {
            // This overload sends no parameter at all (null) rather than an empty string.
            return new CommandSend().SendData(macid, DateTime.UtcNow, commandType, null);
        }
    }
}
