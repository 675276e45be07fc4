/*
 * Reports tire pressure and temperature for one device and stores its alarm thresholds.
 * GetTirePressure reads the hardware tire state and the per-device thresholds from
 * GpsUserServerConfigBll.LoadOrAdd. It then classifies each of the four tires through
 * OrganizationData against those thresholds. SetPressureParam writes new thresholds to the same
 * config record and commits them, so later reads classify against the new values.
 */
using System.Collections.Generic;

using Raldatro.Framework.Infrastructure;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 获取车辆胎压信息
    /// </summary>
    public class GpsTirePressureInfoBll
    {
        /// <summary>
        /// 获取车辆胎压信息
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public Raldatro.LocationService.Dtos.UserInfo.GetTirePressureInfoDto GetTirePressure(string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            // TireInfo may be null, in which case the reply carries an empty tire dictionary.
            var tireData = new CarHardWareStateBll().LoadOrDefault(macid).TireInfo;
            var userSerConfig = new GpsUserServerConfigBll().LoadOrAdd(macid);
            var data = new LocationService.Dtos.UserInfo.GetTirePressureInfoDto();
            data.HighPressure = userSerConfig.HighPressure;
            data.LowPressure = userSerConfig.LowPressure;
            data.HighTem = userSerConfig.HighTem;
            // Tires is initialised empty so callers never receive a null dictionary.
            data.Tires = new Dictionary<string, LocationService.Dtos.UserInfo.TireData>();
            if (tireData != null)
            {
                var tires = new Dictionary<string, LocationService.Dtos.UserInfo.TireData>();
                // There are always exactly these four keys when tire data exists. A missing tire
                // is still added with a zeroed entry.
                tires.Add("leftBackTire", OrganizationData(tireData.LeftBackTire, data.HighPressure, data.LowPressure, data.HighTem));
                tires.Add("leftFrontTire", OrganizationData(tireData.LeftFrontTire, data.HighPressure, data.LowPressure, data.HighTem));
                tires.Add("rightFrontTire", OrganizationData(tireData.RightFrontTire, data.HighPressure, data.LowPressure, data.HighTem));
                tires.Add("rightBackTire", OrganizationData(tireData.RightBackTire, data.HighPressure, data.LowPressure, data.HighTem));
                data.Tires = tires;
            }
            return data;
        }

        private LocationService.Dtos.UserInfo.TireData OrganizationData(Tire tyre, double highPressure, double lowPressure, double highTem)
        {
            if (tyre == null)
            {
                // A missing tire gives an entry with every value and status set to 0.
                return new LocationService.Dtos.UserInfo.TireData() { AerifyStatus = 0, BtyStatus = 0, PressureStatus =0, Pressure = 0, Temp = 0, TempStatus = 0 };
            }
            // A missing pressure or temperature is read as 0. For any positive low threshold, a
            // missing pressure is therefore classed as low.
            double pressure = tyre.Pressure.HasValue ? tyre.Pressure.Value : 0;
            double temp = tyre.Temp.HasValue ? tyre.Temp.Value : 0;
            int pressureStatus = 0;
            int tempStatus = 0;
            // Pressure is -1 at or below the low threshold, 1 at or above the high threshold, and
            // 0 otherwise. The low check runs first. With low 1.8 and high 3.0, 1.8 gives -1, 2.5
            // gives 0 and 3.0 gives 1.
            if (pressure <= lowPressure)
            {
                pressureStatus = -1;
            }
            else if (pressure >= highPressure)
            {
                pressureStatus = 1;
            }
            // Temperature is flagged only when strictly above highTem. A value equal to the
            // threshold gives 0.
            if (temp > highTem)
            {
                tempStatus = 1;
            }
            // BtyStatus is inverted: false gives 1 and any other value gives 0.
            return new LocationService.Dtos.UserInfo.TireData()
            {
                Pressure = pressure,
                Temp = temp,
                AerifyStatus = tyre.AerifyStatus,
                BtyStatus = tyre.BtyStatus == false ? 1 : 0,
                PressureStatus = pressureStatus,
                TempStatus = tempStatus
            };
        }

        /// <summary>
        /// 设置
        /// </summary>
        public bool SetPressureParam(string macid, double highPressure, double lowPressure, double highTem)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repoGpsUserServerConfig = factory.CreateGpsUserServerConfig();
            // This is the same config record that GetTirePressure reads its thresholds from.
            GpsUserServerConfig userSerConfig = new GpsUserServerConfigBll().LoadOrAdd(macid);
            userSerConfig.HighPressure = highPressure;
            userSerConfig.LowPressure = lowPressure;
            userSerConfig.HighTem = highTem;
            repoGpsUserServerConfig.Update(userSerConfig);
            // The method returns true only when Commit reports a count above zero.
            return factory.GetUnitOfWork().Commit() > 0;
        }
    }
}
