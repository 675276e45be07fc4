/*
 * Maintains a Redis sorted set of devices that are due a lose-contact warning. Each device's score
 * is the time its last heartbeat plus its configured warning delay runs out. Set reads the
 * device's status and its equipment settings before writing, and Remove takes the device back out.
 */
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.GpsBasicsBll.Optimization
{
    public class LoseContactWarnBll
    {
        static readonly string OnOffLineList = "Raldatro.GpsStatus.OnOrOffLineList";
        static readonly string SetId = "D.LCW.T";

        public void Set(string macid)
        {
            var gpsStatusBll = new GpsStatusBll();
            var gpsStatus = gpsStatusBll.LoadOrDefault(macid);

            // A device that has never sent a heartbeat has no starting point for the deadline, so
            // it is not scheduled.
            if (gpsStatus.HeartTime == null)
                return;

            var gpsBll = new UserInfo.GpsEquipmentBll();
            var gps = gpsBll.LoadOrDefault(macid);

            // A warning delay of zero turns the warning off for this device, and nothing is
            // written.
            if (gps.OutTimeWarn == 0)
                return;

            // Example: a last heartbeat at 10:00 with OutTimeWarn 2 gives a score for 12:00.
            // Writing the same macid again moves it to the new score.
            var time = (gpsStatus.HeartTime.Value).AddHours(gps.OutTimeWarn).GetTime();
            var redisSortedSet = new RedisSortedSet(OnOffLineList, SetId);
            redisSortedSet.Set(macid, time);
        }

        public void Remove(string macid)
        {
            var redisSortedSet = new RedisSortedSet(OnOffLineList, SetId);
            redisSortedSet.Remove(macid);
        }
    }
}
