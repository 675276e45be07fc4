/*
 * Builds the device list for one sort group. It queries the users whose SortID matches, loads each
 * user's equipment record and status by macid, and maps them into DTOs with a computed status code
 * and battery type. An empty id returns null. Any exception is logged and also returns null, so
 * callers cannot tell failure apart from bad input.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Log;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class GetEquipmentListBll
    {
        /// <summary>
        ///     获取车辆列表
        /// </summary>
        public List<GetEquipmentListDto> GetCarList(Guid userSordId)
        {
            if (userSordId == Guid.Empty) return null;

            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserRepositoryFactory = repositoryFactory.CreateGpsUser();
                var gpsEquipment = repositoryFactory.CreateGpsEquipment();

                var gpsUserlist = gpsUserRepositoryFactory.Query().Where(c => c.SortID == userSordId).ToList();
                List<GetEquipmentListDto> result = new List<GetEquipmentListDto>();
                GpsStatusBll bllgpsstatus = new GpsStatusBll();
                foreach (var dr in gpsUserlist)
                {
                    GpsEquipment gpsEquipmentdr = gpsEquipment.Load(dr.macid);
                    var equstatus = bllgpsstatus.LoadOrDefault(dr.macid);     

                    // EquipmentStatus is 0 when ViewFlag is false or null. Otherwise it is 1 when
                    // there is no heartbeat or the last one is more than 25 minutes old in UTC,
                    // and 2 if not. For example, a heartbeat 30 minutes ago gives 1 and one 10
                    // minutes ago gives 2.
                    GetEquipmentListDto macl = new GetEquipmentListDto
                    {
                        Macid = dr.macid,
                        FullName = dr.fullName,
                        Id = dr.Id,
                        EquipmentStatus = (gpsEquipmentdr.ViewFlag??false) ? ((equstatus.HeartTime == null || DateTime.UtcNow.Subtract((DateTime)equstatus.HeartTime).TotalMinutes > 25) ? 1 : 2) : 0,
                        EquipmentBetteryVType = GetEquipmentBetteryVType(gpsEquipmentdr.macname)
                    };
                    result.Add(macl);
                }
                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.ToString());
                return null;
            }
        }
        /// <summary>
        /// Maps a model name to a battery type: "VM02C" gives 1, while "VM02E", null and any other
        /// name give 0.
        /// </summary>
        public int GetEquipmentBetteryVType(string macName)
        {
            int result = 0;

            switch (macName)
            {
                case "VM02E":
                    result = 0;
                    break;
                case "VM02C":
                    result = 1;
                    break;
            }

            return result;
        }
    }
}
