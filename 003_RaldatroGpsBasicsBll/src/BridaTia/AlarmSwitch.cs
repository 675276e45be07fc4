/*
 * Stores a device's alarm and beeper switch values in its push config and sends the matching
 * command to the device. Set and Stop follow the same path: load or create the config, change one
 * field, queue the update, send the command through Scmd, then commit. Their return value is the
 * commit result, and the outcome of Scmd is ignored. The command goes out before the commit, so
 * the device can receive it even if the save later fails.
 */
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.BridaTia
{
    public class AlarmSwitch
    {
        public int Set(String macid,int alarmswitch)
        {
            var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
	        // The repository and the unit of work come from the same factory, so this Update is
	        // only saved when that factory's Commit runs.
	        var Query = RepositoryFactory.CreateGpsUserPushConfig();

            GpsUserPushConfig GpsUserPushConfig = new GpsUserPushConfigBll().LoadOrAdd(macid);
            GpsUserPushConfig.AlarmSwitch = alarmswitch;
            Query.Update(GpsUserPushConfig);

            Scmd(macid, EquipmentCommand.CommandTypeEnum.跨界报警开关, alarmswitch.ToString());

            return RepositoryFactory.GetUnitOfWork().Commit();
        }

        public int GetAlarmSwitch(String macid)
        {
            GpsUserPushConfig GpsUserPushConfig = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // A config whose AlarmSwitch was never set reads as 0.
            return GpsUserPushConfig.AlarmSwitch.HasValue ? GpsUserPushConfig.AlarmSwitch.Value : 0;
        }

        
        public int GetBeepSwitch(String macid)
        {
            GpsUserPushConfig GpsUserPushConfig = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // A config whose BeepSwitch was never set reads as 0.
            return GpsUserPushConfig.BeepSwitch.HasValue ? GpsUserPushConfig.BeepSwitch.Value : 0;
        }

        public int Stop(String macid,int BeepSwitch)
        {
            var RepositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var Query = RepositoryFactory.CreateGpsUserPushConfig();

            GpsUserPushConfig GpsUserPushConfig = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // Only BeepSwitch changes here, and the value passed in is sent to the device
            // unchanged as the command parameter.
            GpsUserPushConfig.BeepSwitch = BeepSwitch;
            Query.Update(GpsUserPushConfig);

            Scmd(macid, EquipmentCommand.CommandTypeEnum.指令关闭蜂鸣器, BeepSwitch.ToString());

            return RepositoryFactory.GetUnitOfWork().Commit();
        }

        
        /// <summary>
        /// Sends one command stamped with the current UTC time and reduces the outcome to a flag: 1
        /// when the result is Support, SEND_OK or USER_LEAVE, and 0 for any other result.
        /// </summary>
        public int Scmd(string macid, EquipmentCommand.CommandTypeEnum cmd_, string param)
        {
            var commandSend = new CommandSend();
            var CommandSend = commandSend.SendData(macid, DateTime.UtcNow, cmd_, param);
            var Result = CommandSend.CmmmandSendResult;

            List<CmmmandSendResultType> list = new List<CmmmandSendResultType>();
            list.Add(CmmmandSendResultType.Support);
            list.Add(CmmmandSendResultType.SEND_OK);
            list.Add(CmmmandSendResultType.USER_LEAVE);

            if (list.Contains(Result))
                return 1;
            return 0;
        }
    }
}
