/*
 * Updates a GPS user's name, plate number and optional contact fields, and sets the mileage kept
 * in that user's status record, using repositories from the service locator. Each public method
 * stages its updates on repositories from one factory, then commits that factory's unit of work
 * once. It reports success only when the commit returns a positive count. Before a plate is
 * written, a private check looks for another user that already has it.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 设置gps用户昵称和车牌号
    /// </summary>
    public class SetGpsUserFullNameAndPlateNumberBll
    {
        /// <summary>
        /// 设置车牌号和昵称
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public bool SetGpsUserr(SetEquipmentInfoDto info)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = factory.CreateGpsUser();
            // The user is found by macid, taking the first match.
            var gpsUser = gpsUserRepository.Query().FirstOrDefault(row => row.macid == info.Macid);

            // 同一客户，判断新的车牌号是否会被占用.
            if (!CheckUser(info.PlateNumber, gpsUser.Id)) { return false; }

            gpsUser.fullName = info.FullName;
            gpsUser.platenumber = info.PlateNumber;
            // A blank optional field leaves the stored value as it is. FullName and PlateNumber
            // are always overwritten, even with null.
            if(!string.IsNullOrEmpty(info.Sim)) gpsUser.sim = info.Sim;
            if (!string.IsNullOrEmpty(info.LinkName)) gpsUser.linkname = info.LinkName;
            if (!string.IsNullOrEmpty(info.LinkTel)) gpsUser.linktel = info.LinkTel;
            if (!string.IsNullOrEmpty(info.MactypePic)) gpsUser.objico = info.MactypePic;
            gpsUserRepository.Update(gpsUser);
            
            var gpsStatusRepository = factory.CreateGpsStatus();
            var gpsStatus = gpsStatusRepository.Load(gpsUser.macid);
            // Mileage is written only when a status record exists and the string is non-empty. A
            // non-numeric value makes Double.Parse throw before anything is committed.
            if (gpsStatus != null &&
                !String.IsNullOrEmpty(info.Mileage))
            {
                gpsStatus.Mil = Double.Parse(info.Mileage);
                gpsStatusRepository.Update(gpsStatus);
            }
            // The user and status updates share this single commit.
            return factory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 设置总里程
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="mileage"></param>
        /// <returns></returns>
        public bool SetGpsMilesge(Guid user_id, double mileage)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            GpsUser user = new GpsUserBll().LoadById(user_id);
            // An unknown id returns false without committing.
            if (user == null) return false;
            var gpsStatusRepository = factory.CreateGpsStatus();
            var gpsUserServerConfigRepository = factory.CreateGpsUserServerConfig();
            var gpsStatus = gpsStatusRepository.Load(user.macid);
            if (gpsStatus != null)
            {
                gpsStatus.Mil = mileage;
                // The mileage is also copied into the server config under key "Mil". The SetStatus
                // dictionary is replaced by one holding only that entry.
                GpsUserServerConfig serverConfig = new GpsUserServerConfigBll().LoadOrAdd(user.macid);
                Dictionary<string, string> setStatus = new Dictionary<string, string>();
                setStatus.Add("Mil", mileage.ToString());
                serverConfig.SetStatus = setStatus;
                gpsUserServerConfigRepository.Update(serverConfig);
                gpsStatusRepository.Update(gpsStatus);
            }
            // With no status record nothing is staged here, so the result is whatever the commit
            // reports.
            return factory.GetUnitOfWork().Commit() > 0;
        }

        private bool CheckUser(string sex, Guid userid)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = factory.CreateGpsUser();
            // An empty plate always passes.
            if (string.IsNullOrEmpty(sex)) return true;
            // The user's own row is excluded, so keeping the current plate passes. One other row
            // with that plate gives a count of 1 and returns false.
            var count = gpsUserRepository.Query().Where(row => row.platenumber == sex && row.Id != userid).Count();
            return count > 0 ? false : true;
        }
    }
}
