/*
 * Deletes devices (GpsUser rows) by comma-separated macid list. BatchDeleteInfo removes duplicate
 * ids and passes the rest to batchDeleteProduct, which deletes only rows in the given sort,
 * commits and then publishes a DeleteDeviceEvent. BatchDeleteInfoMax deletes matching devices in
 * every sort, together with their GpsEquipment records, in a single commit and publishes no event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;
namespace Raldatro.GpsBasicsBll.UserSort
{
    public class BatchDeleteProductBll
    {
        public int BatchDeleteInfo(Guid id, string sim_ids, Guid custid, Guid logn_id)
        {
            IRepositoryFactory rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> iGpsUserSortRepository = rp.CreateGpsUserSort();

            var gpsUserSort = iGpsUserSortRepository.Load(id);
            
            // Split keeps empty entries, so "a,,a" gives "a", "", "a"; the set below reduces this
            // to "a" and "".
            string[] sim_idAry = sim_ids.Split(',');
            var simIds = new HashSet<string>();

            foreach (var simId in sim_idAry)
            {
                if (simIds.Contains(simId))
                {
                    continue;
                }
                simIds.Add(simId);
            }
            // Returns 1 when the commit reported changed rows and 0 otherwise, including when an
            // exception was logged.
            return batchDeleteProduct(custid, simIds.ToArray(), logn_id);
        }

        /// <summary>
        /// 批量删除产品
        /// </summary>
        private int batchDeleteProduct(Guid custid, string[] sim_idAry, Guid logn_id)
        {
            var rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> iGpsUserRepository = rp.CreateGpsUser();
            try
            {
                // Filtering on SortID == custid means macids belonging to another sort are ignored
                // rather than deleted.
                var gpsUser = iGpsUserRepository.Query().Where(row => row.SortID == custid &&
                    sim_idAry.Contains(row.macid)).ToList();
                var deviceCallBack = new Dictionary<string, Guid>();
                foreach (var row in gpsUser)
                {
                    // Indexer assignment rather than Add, so a second row with the same macid
                    // overwrites the entry instead of throwing.
                    deviceCallBack[row.macid] = row.Id;
                    iGpsUserRepository.Delete(row);
                }
                // All deletes are queued on the unit of work and written by this one Commit; the
                // event below is raised only if Commit does not throw.
                var result = rp.GetUnitOfWork().Commit();
                
                // Published even when no rows matched, in which case the event carries an empty
                // dictionary.
                EventNotice(custid, deviceCallBack);
                return result >0 ? 1 : 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return 0;
            }
        }
        
        public int BatchDeleteInfoMax(Guid id, string sim_ids, Guid custid, Guid logn_id)
        {
            var rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            string[] sim_idAry = sim_ids.Split(',');
            var simIds = new HashSet<string>();

            foreach (var simId in sim_idAry)
            {
                if (simIds.Contains(simId))
                {
                    continue;
                }
                    simIds.Add(simId);
            }


            IRepository<GpsUser, Guid> iGpsUserRepository = rp.CreateGpsUser();
            IRepositoryLoad<GpsEquipment, string> iGpsEquipmentLoadRepository = rp.CreateGpsEquipment();
            // No SortID filter here, so every GpsUser with a listed macid is deleted whatever sort
            // it belongs to.
            var gpsUser = iGpsUserRepository.Query().Where(row => sim_idAry.Contains(row.macid)).ToList();

            var gpsEquipment = new GpsEquipmentBll().LoadOrDefaultDict(sim_idAry);
            foreach (var row in gpsUser)
            {
                iGpsUserRepository.Delete(row);
                }
            foreach (var row in gpsEquipment)
            {
                iGpsEquipmentLoadRepository.Delete(row.Value);
            }

            // Users and equipment are removed by the same Commit; there is no try/catch, so
            // failures reach the caller.
            return rp.GetUnitOfWork().Commit() > 0 ? 1 : 0;
        }

        /// <summary>
        /// 事件通知
        /// </summary>
        private void EventNotice(Guid sortid, Dictionary<string,Guid> macids)
        {
            // Datas maps each deleted macid to the Id of the deleted GpsUser row, and EventTime is
            // in UTC.
            var eventData = new DeleteDeviceEvent
            {
                SortId = sortid,
                Datas = macids,
                EventTime = DateTime.UtcNow
            };
            Raldatro.Framework.ToolKit.Event.EventBus.Instance.Publish<DeleteDeviceEvent>(eventData);
        }
    }
}
