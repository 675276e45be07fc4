/*
 * Reads and writes the vehicle profile for a device, keyed by macid. SetVehicleInfo writes the
 * display name to the GpsUser row, and the type, brand and insurance expiry to its vehicle-file
 * record. Both rows are saved in one commit. GetVehicleInfo combines the GpsUser row, its vehicle
 * file and the GpsEquipment record into a GetVehicleInfoJRHDto, with dates converted by GetTime.
 */
using System;
using System.Linq;
using Raldatro.LocationService.Dtos.WeiXinDtos;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Enterprise;
using Raldatro.GpsModel.Enterprise;

namespace Raldatro.GpsBasicsBll.WeiXin
{
   public class VehicleInfoJRHBll
    {
        public bool SetVehicleInfo(SetVehicleInfoJRHDto data)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryGpsUser = repositoryFactory.CreateGpsUser();
            var repositoryVehicleFiles = repositoryFactory.CreateGpsVehicleFiles();
            var gpsUser = repositoryGpsUser.Query().FirstOrDefault(o => o.macid == data.Macid);
            gpsUser.fullName = data.Vname;
            // LoadOrDefaultAdd supplies the vehicle file for the user's Id. Both repositories are
            // updated before the single Commit, which returns true when any row changed.
            var entity = new VehicleFilesBll().LoadOrDefaultAdd(gpsUser.Id);
            entity.CarType = data.Vmodel;
            entity.CarBrand = data.Vbrand;
            entity.InsuranceOutTime = data.Vinsurance.GetDateTime();
            repositoryGpsUser.Update(gpsUser);
            repositoryVehicleFiles.Update(entity);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }
        public GetVehicleInfoJRHDto GetVehicleInfo(String macid, Double timeZone)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repositoryGpsUser = repositoryFactory.CreateGpsUser();
            var repositoryVehicleFiles = repositoryFactory.CreateGpsVehicleFiles();
            var gpsEqiupmentBll = new GpsEquipmentBll();
            var gpsEquiment = gpsEqiupmentBll.LoadOrDefault(macid);
            var gpsUser = repositoryGpsUser.Query().FirstOrDefault(o => o.macid == macid);
            var bll = new VehicleFilesBll();
            var entity = bll.LoadOrDefaultInfo(gpsUser.Id);
            // AddTime is 0 when the equipment's ViewFlag is null. Otherwise the user's AddTime is
            // shifted by timeZone hours and cut to that local day before GetTime. For example,
            // 23:00 UTC with timeZone 8 becomes 07:00 the next day, then that day's midnight.
            GetVehicleInfoJRHDto dr = new GetVehicleInfoJRHDto
            {
                Macid = macid,
                Vname = gpsUser.fullName.TrimNull(),
                Vbrand = entity.CarBrand.TrimNull(),
                Vmodel = entity.CarType.TrimNull(),                
                Vinsurance = entity.InsuranceOutTime.GetTime(),
                Macname = gpsEquiment.macname,
                Sim= gpsUser.sim.TrimNull(),
                AddTime = gpsEquiment.ViewFlag == null ? 0 :
                gpsEquiment.ViewFlag==null? 0:gpsUser.AddTime.AddHours(timeZone).Date.GetTime(),
                Blockdate=gpsUser.blockdate.GetTime()
            };

            return dr;

        }
    }
}
