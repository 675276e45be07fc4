/*
 * Returns the trip record with the latest end time for the device attached to a user, as a
 * JSON-like text block. HandleRequest reads user_id. getStrokeDataBll loads the user, filters
 * trips by that user's macid and writes one object of seventeen fields. When the device has no
 * trip, the same fields are written with "0".
 */
using System;
using System.Linq;
using System.Text;
using Raldatro.Application.Api.VerifyAttribute;
using Raldatro.Framework.FileStore;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.Trip;
using Raldatro.GpsBasicsBll;

namespace Raldatro.Application.Api.UserSort
{
    /// <summary>
    /// 行程条
    /// </summary>
    [VerifyAuth(true)]
    [VerifyDeviceIdOperation("user_id")]
    public class getStrokeData : ResponseOutput
    {
        public override MethodEnum Method
        {
            get { return MethodEnum.getStrokeData; }
        }

        protected override object HandleRequest()
        {
            // The Guid constructor throws when user_id is not a valid Guid; no default is applied
            // here.
            Guid user_id = new Guid(GetParameters("user_id"));
            var result = getStrokeDataBll(user_id);
            return result;
        }

        //执行
        public StringBuilder getStrokeDataBll(Guid user_id)
        {
            var repistory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repis = repistory.CreateGpsTrip();
            var repisu = repistory.CreateGpsUser();
            var user = repisu.Load(user_id);
            // Trips are matched on the device id stored on the user, not on the user id itself.
            // Ordering by etime descending and taking one gives the most recently ended trip, or
            // null when the device has none.
            var data = repis.Query().Where(row => row.macid == user.macid).OrderByDescending(row => row.etime).Take(1).FirstOrDefault();
            StringBuilder sb = new StringBuilder();
            if (data != null)
            {
                // Keys are written unquoted and every value, numbers included, is wrapped in
                // double quotes, so callers receive strings. btime and etime pass through
                // Extend.GetTime before formatting.
                sb.Append("{id:\"" + data.Id.ToString() + "\",btime:\"" + Extend.GetTime(data.btime).ToString() + "\",etime:\"" + Extend.GetTime(data.etime).ToString() + "\",distance:\"" + data.distance.ToString() + "\",maxspeed:\"" + data.maxspeed.ToString() + "\",totalSpeedoverSeconds:\"" + data.totalSpeedoverSeconds + "\",");
                sb.Append("brakeTimes:\"" + data.brakeTimes.ToString() + "\",emergencyBrakeTimes:\"" + data.emergencyBrakeTimes.ToString() + "\",speedupTimes:\"" + data.speedupTimes.ToString() + "\",emergencySpeedupTimes:\"" + data.emergencySpeedupTimes.ToString() + "\",");
                sb.Append("speed:\"" + data.speed.ToString() + "\",maxTempc:\"" + data.maxTempc.ToString() + "\",maxEngRPM:\"" + data.maxEngRPM.ToString() + "\",powerv:\"" + data.powerv.ToString() + "\",");
                sb.Append("totalfuelUsed:\"" + data.totalfuelUsed.ToString() + "\",fuelHKM:\"" + data.fuelHKM.ToString() + "\",overtimeDriverMinutes:\"" + data.overtimeDriverMinutes.ToString() + "\"}");
            }
            else
            {
                // The fallback keeps the same keys in the same order as the found-trip branch, so
                // callers always get one shape. Here id is "0" rather than a Guid.
                sb.Append("{id:\"0\",btime:\"0\",etime:\"0\",distance:\"0\",maxspeed:\"0\",totalSpeedoverSeconds:\"0\",");
                sb.Append("brakeTimes:\"0\",emergencyBrakeTimes:\"0\",speedupTimes:\"0\",emergencySpeedupTimes:\"0\",");
                sb.Append("speed:\"0\",maxTempc:\"0\",maxEngRPM:\"0\",powerv:\"0\",");
                sb.Append("totalfuelUsed:\"0\",fuelHKM:\"0\",overtimeDriverMinutes:\"0\"}");
            }
            return sb;
        }
    }
}
