/*
 * Assigns a product type (model) to a batch of devices by rewriting each one's GpsEquipment
 * record, then commits and returns the macids that were changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.GpsBasicsBll.Command;
using Raldatro.GpsBasicsBll.GpsDeviceType;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Infrastructure;
namespace Raldatro.GpsBasicsBll.UserSort
{
    /// <summary>
    /// 设置设备类型。。
    /// </summary>
    public class SetEquipmentTypeBll
    {
        public List<string> SellBatchModels(string[] sim_idAry, string product_type)
        {
            IRepositoryFactory rp = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUser, Guid> iGpsUserRepository = rp.CreateGpsUser();
            IRepositoryLoad<GpsEquipment, string> iGpsEquipmentRepository = rp.CreateGpsEquipment();
            GpsEquipmentBll bll = new GpsEquipmentBll();
            GpsDeviceTypeBll dev = new GpsDeviceTypeBll();
            // Only macids with an existing GpsUser row are handled, so unknown ids are missing
            // from the returned list.
            var gpsUserSort = iGpsUserRepository.Query().Where(o => sim_idAry.Contains(o.macid)).ToList();
            List<string> alarm = new List<string>();
            // The device type is resolved once, and its MacType is copied to every device as
            // mactype.
            var gpsDeviceType = dev.LoadOrDefault(product_type);
            foreach (GpsUser row in gpsUserSort)
            {
                alarm.Add(row.macid);
                // A missing equipment record is created, then given the new macname and mactype.
                var gpsEquipment = bll.LoadOrDefaultAdd(row.macid);
                gpsEquipment.macname = product_type;
                gpsEquipment.mactype = gpsDeviceType.MacType;
                iGpsEquipmentRepository.Update(gpsEquipment);
                // The application cache is refreshed with each record before the Commit below; the
                // Commit's row count is not checked.
                new GpsEquipmentBll().AddAppCache(gpsEquipment);
            }
            rp.GetUnitOfWork().Commit();
            return alarm;
        }
    }
}
