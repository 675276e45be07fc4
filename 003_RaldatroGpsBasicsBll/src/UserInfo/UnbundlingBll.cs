/*
 * Removes fence bindings for one device and reports the outcome in an UnbundlingDto. A non-empty
 * fenceID removes that one fence; Guid.Empty removes every fence the device holds. Each path edits
 * two stores: the device's own GpsEquipmentFenceBinding record, whose Polygons set lists fence
 * ids, and the fence-side binding rows matched on FenceId and Macid. Both then call Commit on the
 * factory's unit of work, and success means Commit returned more than zero.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enclosure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 解绑设备
    /// </summary>
    public class UnbundlingBll
    {
        /// <summary>
        /// 解绑围栏
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="fenceID">围栏ID</param>
        /// <returns>Dto</returns>
        public UnbundlingDto Unbundling(string macid, Guid fenceID)
        {
            bool value = false;

            // Guid.Empty is the signal for "all fences", so a caller cannot target a fence whose
            // id is empty.
            if (fenceID != Guid.Empty)
            {
                value = UnbundlingFence(macid, fenceID);
            }
            else
            {
                /* ========== 清除所有绑定围栏 ========== */
                value = UnbundlingMacid(macid);
            }
            // Commit counting zero rows gives the same failure as no work done.
            UnbundlingDto unbundlingDto = new UnbundlingDto();
            if (value)
            {
                unbundlingDto.success = true;
                unbundlingDto.fenceID = fenceID;
                unbundlingDto.macid = macid;
                return unbundlingDto;
            }
            else
            {
                // On failure only success is set; fenceID and macid keep their default values.
                unbundlingDto.success = false;
                return unbundlingDto;
            }
        }

        /// <summary>
        /// 解绑所有的围栏
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        private bool UnbundlingMacid(string macid)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsFenceEquipmentBinding();
            //设备围栏绑定信息
            var equipmentFence = repositoryFactory.CreateGpsEquipmentFenceBinding();

            Raldatro.GpsBasicsBll.Enclosure.GpsEquipmentFenceBindingBll ioc = new Raldatro.GpsBasicsBll.Enclosure.GpsEquipmentFenceBindingBll();
            //加载设备围栏
            GpsEquipmentFenceBinding gpsEquipmentFence = ioc.LoadOrAdd(macid);
            //设备中绑定围栏的个数
            HashSet<Guid> fenceIds = new HashSet<Guid>();
            //更新设备围栏数据
            if (gpsEquipmentFence != null)
            {
                // The ids are copied out before Polygons is replaced below, because the fence-side
                // rows are found by these ids afterwards. Example: Polygons {A, B} gives fenceIds
                // {A, B}, then rows (A, macid) and (B, macid) are deleted.
                foreach (var item in gpsEquipmentFence.Polygons)
                {
                    fenceIds.Add(item);
                }
                //清空设备绑定围栏
                gpsEquipmentFence.Polygons = new HashSet<Guid>();
                equipmentFence.Update(gpsEquipmentFence);
            }
            //删除围栏绑定设备
            foreach (var item in fenceIds)
            {
                // ToList finishes the query before any row is deleted, and every matching row for
                // the pair is removed.
                var rows = repository.Query().Where(c => c.FenceId == item && c.Macid == macid).ToList();
                foreach (var row in rows)
                {
                    repository.Delete(row);
                }
            }
            // A single Commit follows the device update and all deletes.
            var value = repositoryFactory.GetUnitOfWork().Commit() > 0;
            return value;
        }
        /// <summary>
        /// 解绑围栏
        /// </summary>
        /// <returns>操作结果</returns>
        private bool UnbundlingFence(string macid, Guid fenceID)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = repositoryFactory.CreateGpsFenceEquipmentBinding();
            //设备围栏绑定信息
            var equipmentFence = repositoryFactory.CreateGpsEquipmentFenceBinding();

            Raldatro.GpsBasicsBll.Enclosure.GpsEquipmentFenceBindingBll ioc = new Raldatro.GpsBasicsBll.Enclosure.GpsEquipmentFenceBindingBll();
            //加载设备围栏
            GpsEquipmentFenceBinding gpsEquipmentFence = ioc.LoadOrAdd(macid);
            //更新设备围栏数据
            if (gpsEquipmentFence != null)
            {
                // HashSet.Remove returns false rather than failing when the fence is not in the
                // set.
                gpsEquipmentFence.Polygons.Remove(fenceID);
                equipmentFence.Update(gpsEquipmentFence);
            }

            // Only the first matching row is deleted here, unlike the clear-all path, which
            // deletes every match.
            var obj = repository.Query().FirstOrDefault(c => c.FenceId == fenceID && c.Macid == macid);
            repository.Delete(obj);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
    }
}
