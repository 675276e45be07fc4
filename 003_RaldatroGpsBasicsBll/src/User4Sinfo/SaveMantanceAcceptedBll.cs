/*
 * Records a confirmed maintenance visit and resets the vehicle's next maintenance targets. A
 * s4MantanceHis entry is inserted from the DTO. When mantanceDefineId matches a maintenance
 * definition, the current odometer reading from the GPS status becomes the last-service mileage,
 * and the service configuration gets a new mileage target and a new due time. The result comes
 * from the DAL unit-of-work commit.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq;
using DBAccess.Entity;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class SaveMantanceAcceptedBll
    {
        /// <summary>
        /// 确认受理保养的重新设置
        /// </summary>
        /// <param name="dto"></param>
        /// <returns></returns>
        public bool SaveMantanceAccepted(SaveMantanceAcceptedDto dto)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var StatusBll = new GpsStatusBll();
            var DefineDal = dalFactory.CreateDal<s4MantanceDefine>();//gps保养表
            var MantanceHisDal = dalFactory.CreateDal<s4MantanceHis>();
            var user4sDal = dalFactory.CreateDal<gpsuser4s>();

            // This is a deferred query; it runs once for Count and again for each Single call
            // below.
            var DefineData = DefineDal.Query().Where(o => o.id == dto.mantanceDefineId);
            var GpsStatus = StatusBll.LoadOrDefault(dto.macid);

            var gpsServiceConfig = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserServerConfig();
            var configDetails = new GpsUserServerConfigBll().LoadOrAdd(dto.macid);

            var hisData = new s4MantanceHis();
            // The frame number is set on the configuration object here, but it is written back
            // only by the configuration Update inside the branch below.
            configDetails.ServiceInfo.FrameNumber = dto.uid;

            // custId is stored as the history record's respname.
            hisData.respname = dto.custId;
            hisData.worker = dto.worker;
            hisData.branch = dto.branch;
            hisData.ntype = dto.ntype;
            hisData.notea = dto.notea;
            // All timestamps in this method use UTC.
            hisData.updatetime = DateTime.UtcNow;

            MantanceHisDal.Insert(hisData);

            if (DefineData.Count() > 0)
            {
                // A null Mil gives an empty string from ToString, so the check substitutes 0; a
                // Mil of 12000 stays 12000.
                double gpsMil = string.IsNullOrEmpty(GpsStatus.Mil.ToString()) ? 0 : GpsStatus.Mil.Value;//C
                double MantanceMil = string.IsNullOrEmpty(DefineData.Single().mantanceMil.ToString()) ? 0 : DefineData.Single().mantanceMil.Value;//B
                int rate = string.IsNullOrEmpty(DefineData.Single().mantanceRate.ToString()) ? 0 : DefineData.Single().mantanceRate.Value;//保养周期

                // Single needs exactly one 4S row for this macid and throws otherwise, before
                // anything is committed.
                var user4sData = user4sDal.Query().Where(o => o.macid == dto.macid).Single();
                user4sData.lastMantanceMil = gpsMil;
                user4sData.lastMantanceDate = DateTime.UtcNow;
                // The next target is current mileage plus the interval, truncated to int: 12000.7
                // + 5000 gives 17000.
                configDetails.ServiceInfo.MaintainMil = (int)(gpsMil + MantanceMil);
                // The due time is now plus rate months, converted with GetTime; a rate of 0 makes
                // the next maintenance due at once.
                configDetails.ServiceInfo.MaintainTime = DateTime.UtcNow.AddMonths(rate).GetTime();

                // Setting alert and thisMaintainRemind to 0 resets the vehicle's reminder flags
                // after the service.
                user4sData.alert = 0;
                user4sData.thisMaintainRemind = 0;

                user4sDal.Update(user4sData);
                ((IRepositoryUpdate<GpsUserServerConfig>)gpsServiceConfig).Update(configDetails);
            }

            if (dalFactory.GetUnitOfWork().Commit() > 0)
                return true;
            return false;
        }
    }
}
