/*
 * Finds SIM records whose ICCID or SIM number equals any of the given strings. It loads all owning
 * customer nodes in one batch and returns DTOs only for records whose node passes IsOwnOrParentId
 * for the login id. An exception is logged and gives null rather than an empty list.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Log;
using Raldatro.GpsModel.SIM;
using Raldatro.LocationService.Dtos.SIMDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.SIM
{
    /// <summary>
    /// 获取指定SIM卡
    /// </summary>
    public class GetSIMBll
    {
        /// <summary>
        /// 获取指定SIM卡
        /// </summary>
        /// <param name="ICCIDAndSIM"></param>
        /// <param name="logingId"></param>
        /// <returns></returns>
        public List<SIMDto> GetSIM(string[] ICCIDAndSIM, Guid logingId)
        {
            try
            {
                var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repSim = factory.CreateSIM();
                var repGpsUser = factory.CreateGpsUserSort();
                HashSet<string> hashlist = new HashSet<string>();
                foreach (var item in ICCIDAndSIM)
                {
                    if (hashlist.Contains(item))
                    {
                        continue;
                    }
                    hashlist.Add(item);
                }
                // Each string is tested against both ICCID and SimCard. One input can match
                // several records, and a record hit by two inputs still appears once.
                var list = repSim.Query().Where(o => hashlist.Contains(o.ICCID) || hashlist.Contains(o.SimCard)).ToList();

                // Distinct SortIds are gathered so the owning nodes are fetched with a single Load
                // call instead of one per record.
                var hash = new HashSet<Guid>();
                foreach (var item in list)
                {
                    if (hash.Contains(item.SortId))
                    {
                        continue;
                    }
                    hash.Add(item.SortId);
                }
                var userarr = repGpsUser.Load(hash.ToArray());
                var userdict = new Dictionary<Guid, GpsModel.GpsUserSort>();
                foreach (var item in userarr)
                {
                    // The indexer is used instead of Add, so a repeated node id overwrites the
                    // entry instead of throwing.
                    userdict[item.Id] = item;
                }
                var siminfo = new List<SIMDto>();
                DataMapper datamapping = new DataMapper(false);
                foreach (var item in list)
                {
                    GpsModel.GpsUserSort user;
                    // Records whose node was not returned by the batch Load are left out of the
                    // result.
                    if (!userdict.TryGetValue(item.SortId, out user))
                    {
                        continue;
                    }
                    // This is the per-record permission filter: records under nodes unrelated to
                    // the login id are dropped silently.
                    if (!user.IsOwnOrParentId(logingId))
                    {
                        continue;
                    }
                    var sim = new SIMDto();
                    if (item == null)
                    {
                        continue;
                    }
                    // After the field copy, SortId and the node's deptname are set explicitly on
                    // the DTO.
                    datamapping.Copy(item, sim);
                    sim.SortId = item.SortId;
                    sim.UserName = user.deptname;
                    siminfo.Add(sim);
                }
                // The list can be empty when nothing matches or no match passes the permission
                // check.
                return siminfo;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString(), null);
                return null;
            }
        }
    }
}
