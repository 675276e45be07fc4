/*
 * Builds a location snapshot for one device identified by macid. It loads the device's user record
 * and stored GPS status, then converts the GPS fix through Revision.LatLongToMars for the
 * requested map type and language. Depending on the signal type, it converts either the Wi‑Fi fix
 * or the LBS fix the same way. Status timestamps become numbers through GetTime. The extension
 * part carries the battery value, the signal type, a translated description of ExtData, and state
 * number and state bits from TrackManage.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationExpandService.Address;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Linq.Expressions;
using System.Text;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GetCarLocationGABBll
    {
        public GetCarLocationGABDto GetCarLocationInfo(string macid, string mapType, string language)
        {
            var gps_user = new GpsUserBll().LoadByMacid(macid);
            GpsStatusBll status = new GpsStatusBll();
            GpsStatus gpsStatus = status.LoadOrDefault(macid);
         
            double Lon, Lat;
            // Null longitude or latitude is replaced by 0 before conversion, so a device without a
            // fix yields the converted point of (0,0) rather than an error.
            var mars = Revision.LatLongToMars(gpsStatus.Lon ?? 0, gpsStatus.Lat ?? 0, mapType, language);
            //火星
            Lon = mars.Longitude;
            Lat = mars.Latitude;
            GetCarLocationGABDto dto = new GetCarLocationGABDto();
            dto.Lat = Lat;
            dto.Lon = Lon;
            
            // A null GpsTime gives 0. HeartTime is converted without a null check. ServiceTime is
            // the current UTC time in the same numeric form.
            dto.Gpstime = gpsStatus.GpsTime != null ? gpsStatus.GpsTime.Value.GetTime() : 0;
            dto.HeartTime = gpsStatus.HeartTime.GetTime();
            dto.ServiceTime = DateTime.UtcNow.GetTime();
            dto.Speed = gpsStatus.Speed??0;

            // A null signal type is treated as enum value 0. Any value other than Wifi or LBS sets
            // the secondary position, time and precision to 0.
            SignalTypeEnum SignalType = gpsStatus.SignalType ?? 0;
            switch (SignalType)
            {
                case SignalTypeEnum.Wifi:
                    var wmars = Revision.LatLongToMars(gpsStatus.Wlon ?? 0, gpsStatus.Wlat ?? 0, mapType, language);
                    dto.Llat = wmars.Latitude;
                    dto.Llon = wmars.Longitude;
                    dto.LBSTime = gpsStatus.WifiTime != null ? gpsStatus.WifiTime.Value.GetTime() : 0;
                    dto.Precision = gpsStatus.WPrecision;
                    break;
                case SignalTypeEnum.LBS:
                    var lmars = Revision.LatLongToMars(gpsStatus.Llon ?? 0, gpsStatus.Llat ?? 0, mapType, language);
                    dto.Llat = lmars.Latitude;
                    dto.Llon = lmars.Longitude;
                    dto.LBSTime = gpsStatus.LBSTime != null ? gpsStatus.LBSTime.Value.GetTime() : 0;
                    dto.Precision = gpsStatus.LPrecision;
                    break;
                default:
                    dto.Llat = 0;
                    dto.Llon = 0;
                    dto.LBSTime = 0;
                    dto.Precision = 0;
                    break;
            }
            //备用字段0.1V
            dto.Extand.BetteryV = gpsStatus.BetteryV??0;
            //备用字段
            dto.Extand.StepNumber = 0;
            dto.Extand.SignalType = (int)SignalType;

            StringBuilder sb = new StringBuilder();
            TrackManage manager = new TrackManage();
            if (gpsStatus.ExtData != null)
            {
                foreach (var item in gpsStatus.ExtData)
                {
                    if (sb.Length != 0) sb.Append(",");
                    // An entry with an empty key adds only its translated value; other entries are
                    // written as key:value with both parts translated. For example, entries
                    // {"A":"B", "":"C"} give "tA:tB,tC", where t marks a translation.
                    if (item.Key != "")
                    {
                        sb.AppendFormat("{0}:{1}",
                            Langs(language, item.Key),
                            Langs(language, item.Value));
                    }
                    else
                    {
                        sb.Append(Langs(language, item.Value));
                    }
                }
            }


            dto.Extand.Describe = sb.ToString();


            // The state number uses both the status and the user record, while the state bits use
            // only the status.
            dto.Extand.Statenumber = manager.GetStatenumber(gpsStatus, gps_user);
            dto.Extand.Statebit = manager.GetStatebit(gpsStatus);
            return dto;
        }
        /// <summary>
        /// Looks up the translation of key for the given language in the XML language table.
        /// </summary>
        private string Langs(string language, string key)
        {
            return XMLSystem.XMLAPI.langs(language, key);
        }
    }
}
