/*
 * Keeps a device's whitelist numbers, found by macid, and pushes the full list to the device after
 * every change. Insert, Update and Delete load the push configuration through LoadOrAdd, edit its
 * WhiteList and call SendCmd. They also mark the configuration updated and commit the unit of
 * work, returning the commit result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsModel.States;
using Raldatro.EquipmentCommand;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.GuanAiBao
{
    public class WhiteListBll
    {
        public int Insert(string macid, WhiteList data)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            var item = new WhiteList();
            item.Name = data.Name;
            item.Tel = data.Tel;
            pcfg.WhiteList.Add(item);
            // Here the configuration is marked updated before the command is sent. Update and
            // Delete send first; in every case both happen before the commit.
            repository.Update(pcfg);
            var cmdresult = this.SendCmd(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        public List<WhiteList> QueryListByMacid(string macid)
        {
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // Returns a new list sorted by name, descending.
            return pcfg.WhiteList.OrderByDescending(o => o.Name).ToList();
        }
        public int Update(string macid, Guid whileid, WhiteList data)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // If whileid matches nothing, the unchanged list is still sent and committed.
            foreach (var white in pcfg.WhiteList)
            {
                if (white.Id == whileid)
                {
                    white.Name = data.Name;
                    white.Tel = data.Tel;
                    break;
                }
            }
            SendCmd(pcfg);
            repository.Update(pcfg);

            return factory.GetUnitOfWork().Commit();
        }
        public int Delete(string macid, Guid whileid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            foreach (var white in pcfg.WhiteList)
            {
                if (white.Id == whileid)
                {
                    // The break ends the loop as soon as the collection has been modified.
                    pcfg.WhiteList.Remove(white);
                    break;
                }
            }
            SendCmd(pcfg);
            repository.Update(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        CommandReturnData SendCmd(GpsUserPushConfig pcfg)
        {
            var bll = new CommandBll();
            // If the configuration has no macid, the method returns null without sending.
            if (string.IsNullOrEmpty(pcfg.Macid)) return null;
            if (pcfg.WhiteList.Count == 0)
            {
                //发送清空上行白名单命令
                return new CommandSend().SendData(pcfg.Macid, DateTime.UtcNow, CommandTypeEnum.WHITELIST, "");
            }
            else
            {
                // Each entry's Tel becomes one parameter, in list order. Names are never sent to
                // the device.
                var paramlist = pcfg.WhiteList.Select(row => row.Tel).ToArray();
                return bll.SendCmd(CommandTypeEnum.WHITELIST, pcfg.Macid, paramlist);
            }
        }
    }
}
