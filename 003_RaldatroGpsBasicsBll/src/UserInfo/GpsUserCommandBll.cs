/*
 * Reports the outcome of a sent device command, looked up by its id string. It also returns a
 * command parameter read from CommandSend, keyed by the command's Describe plus ":Ratio".
 */
using System;
using System.Collections.Generic;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUserDto;
using Raldatro.GpsBasicsBll.Command;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GpsUserCommandBll
    {
        public GpsUserCommandResultDto GetConmmandStatus(string macid, string no)
        {
            Guid myguid = Guid.Empty;
            // A value of no that does not parse as a GUID is looked up as Guid.Empty.
            if (!Guid.TryParse(no, out myguid)) myguid = Guid.Empty;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var cmdRepo = factory.CreateEquipmentCmd();
            var cmdInfo= cmdRepo.Load(myguid);
            var result = new GpsUserCommandResultDto();
            // If no command is found, an empty result is returned.
            if (cmdInfo==null)return result;
            result.Status = cmdInfo.IsOK.GetValueOrDefault();
            result.CmdNo = cmdInfo.Id;
            result.ResponseMsg = string.IsNullOrEmpty(cmdInfo.Msg) ? "" : cmdInfo.Msg;
            var carmera = new CommandSend().GetCmdParam(macid, cmdInfo.Describe+":Ratio");
            // When no parameter value is found, "0" is returned.
            result.CmdResult = string.IsNullOrEmpty(carmera)? "0":carmera;
            return result;
        }
    }
}
