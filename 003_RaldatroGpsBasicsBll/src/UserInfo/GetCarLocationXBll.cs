/*
 * Builds location snapshots for a group of vehicles. GetCarLocation picks the vehicles, either all
 * under an account or those matching the given plate numbers. GetStatusInfo joins each vehicle
 * with its latest status from GpsStatusBll and flattens the values into strings on
 * GetCarLocationXDto. Vehicles with no GPS time are left out of the result.
 */
namespace Raldatro.GpsBasicsBll.UserInfo
{
    using Raldatro.GpsBasicsBll.Alarm;
    using Raldatro.GpsBasicsBll.Status;
    using Raldatro.GpsModel;
    using Raldatro.GpsModel.States;
    using Raldatro.LocationService.Dtos.UserInfo;
    using System;

    using System.Collections.Generic;

    public class GetCarLocationXBll
    {
        public List<GetCarLocationXDto> GetCarLocation(string[] vehicle, Guid id)
        {
            var vehicleBll = new GpsUserBll();
            Dictionary<string, GpsUser> userInfoDic = new Dictionary<string, GpsUser>();

            // The value "-1" in the first slot selects all vehicles of the account id; otherwise
            // the array is treated as plate numbers. An empty array throws here.
            if (vehicle[0]== "-1")
            {
                userInfoDic = vehicleBll.LoadByUserSort(id);
            }
            else {
                userInfoDic = vehicleBll.LoadByPlatenumber(vehicle);
            }

            return GetStatusInfo(userInfoDic);
        }

        public List<GetCarLocationXDto> GetStatusInfo(Dictionary<string, GpsUser> userInfoDic) {
            var result = new List<GetCarLocationXDto>();
            var statusBll = new GpsStatusBll();
            foreach (var userInfo in userInfoDic.Values)
            {
                // The loop relies on LoadOrDefault returning a non-null status. A vehicle that has
                // never reported has no GpsTime and is skipped.
                var status = statusBll.LoadOrDefault(userInfo.macid);
                if (!status.GpsTime.HasValue) continue;
                var dto = new GetCarLocationXDto();
                dto.Vehicle = userInfo.platenumber;
                if (!status.GpsTime.HasValue) continue;
                // Eight hours are added to GpsTime before it is formatted as yyyy-MM-dd HH:mm:ss.
                dto.GPSTime = status.GpsTime.Value.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss");
                dto.Speed = status.Speed.HasValue ? status.Speed.Value.ToString() : "";
                dto.Odometer = status.Mil.HasValue ? status.Mil.Value.ToString() : "";
                dto.Lat = status.Lat.HasValue ? status.Lat.Value.ToString() : "";
                dto.Lon = status.Lon.HasValue ? status.Lon.Value.ToString() : "";
                dto.Direction = status.Dir.HasValue ? status.Dir.Value.ToString() : "";
                // Builds five comma-separated flags in the order ACC, valid fix, oil, electricity,
                // door. Each flag is 1 only when known and true, so ACC on, a valid fix and the
                // rest unknown gives "1,1,0,0,0".
                dto.Status = string.Format("{0},{1},{2},{3},{4}",
                    status.AccState.HasValue ? (status.AccState.Value ? 1 : 0) : 0,
                    status.IsValid.HasValue ? (status.IsValid.Value ? 1 : 0) : 0,
                    status.OilState.HasValue ? (status.OilState.Value ? 1 : 0) : 0,
                    status.ElecState.HasValue ? (status.ElecState.Value ? 1 : 0) : 0,
                    status.DoorState.HasValue ? (status.DoorState.Value ? 1 : 0) : 0    
                    );
                // Address, area, extra temperature and time fields are always sent as empty
                // strings.
                dto.PlaceName = "";
                dto.Provice = "";
                dto.City = "";
                dto.District = "";
                dto.RoadName = "";
                dto.VehicleID = userInfo.macid;
                dto.T1 = status.TempC;
                dto.T2 = "";
                dto.T3 = "";
                dto.T4 = "";
                // Lat02/Lon02 come from the status's separate Llat/Llon pair, and absent values
                // become empty strings.
                dto.Lat02 = status.Llat.HasValue ? status.Llat.Value.ToString() : "";
                dto.Lon02 = status.Llon.HasValue ? status.Llon.Value.ToString() : "";
                dto.AreaName = "";
                dto.Time1 = "";
                dto.Time2 = "";
                dto.Time3 = "";
                dto.Time4 = "";
                result.Add(dto);
            }
            return result;
        }
    }
    }
