/*
 * Keeps a device's family numbers, found by macid, and mirrors every change to the device. Insert,
 * Update and Delete each do the same steps. They load the push configuration through LoadOrAdd and
 * edit its FamilyNumberList. They then push the whole list with SendCmd, mark the configuration
 * updated and commit the unit of work. Each returns the commit result.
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
    public class FamilyNumberBll
    {
        /// <summary>
        /// Only Name and Tel are copied from data into a new entry. The out id is read from that
        /// entry after the repository update.
        /// </summary>
        public int Insert(string macid, FamilyNumberList data, out Guid id)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            var fnum = new FamilyNumberList();
            fnum.Name = data.Name;
            fnum.Tel = data.Tel;
            pcfg.FamilyNumberList.Add(fnum);
            repository.Update(pcfg);
            id = fnum.Id;
            var cmdresult = this.SendCmd(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        public List<FamilyNumberList> QueryByMacid(string macid)
        {
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // Returns a new list sorted by name, descending. The device instead receives the
            // stored order.
            return pcfg.FamilyNumberList.OrderByDescending(o => o.Name).ToList();
        }
        public int Update(string macid, Guid fnumid, FamilyNumberList data)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);
            // If no entry matches fnumid, nothing changes, but the list is still sent and
            // committed.
            foreach (var fnum in pcfg.FamilyNumberList)
            {
                if (fnum.Id == fnumid)
                {
                    fnum.Name = data.Name;
                    fnum.Tel = data.Tel;
                    break;
                }
            }
            SendCmd(pcfg);//从服务器修改设备中的家庭号码
            repository.Update(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        public int Delete(string macid, Guid fnumid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUserPushConfig();
            var pcfg = new GpsUserPushConfigBll().LoadOrAdd(macid);//加载用户推送配置
            foreach (var fnum in pcfg.FamilyNumberList)
            {
                if (fnum.Id == fnumid)
                {
                    // The break ends the loop right after Remove, so enumeration never continues
                    // over the changed collection.
                    pcfg.FamilyNumberList.Remove(fnum);//删除家庭号码
                    break;
                }
            }
            SendCmd(pcfg);//从服务器删除设备中的家庭号码
            repository.Update(pcfg);
            return factory.GetUnitOfWork().Commit();
        }
        CommandReturnData SendCmd(GpsUserPushConfig pcfg)
        {
            var bll = new CommandBll();
            // If the configuration has no macid, nothing is sent and the method returns null.
            if (string.IsNullOrEmpty(pcfg.Macid)) return null;
            if (pcfg.FamilyNumberList.Count == 0)
            {
                return new CommandSend().SendData(pcfg.Macid, DateTime.UtcNow, CommandTypeEnum.FAMILYNUMBERS, "");
            }
            else
            {
                // Each entry's Tel becomes one parameter, in list order. Entries with Tels A and B
                // send [A, B]; names stay on the server.
                var paramlist = pcfg.FamilyNumberList.Select(row => row.Tel).ToArray();
                return bll.SendCmd(CommandTypeEnum.FAMILYNUMBERS, pcfg.Macid, paramlist);
            }
        }
    }
}
