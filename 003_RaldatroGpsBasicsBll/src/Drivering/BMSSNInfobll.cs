/*
 * Looks up a device's status by macid and returns the TempData entry stored under the given key,
 * or an empty string when the device has no status.
 */
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsModel.States;

namespace Raldatro.GpsBasicsBll.Drivering
{
    public class BMSSNInfobll
    {
        /// <summary>
        /// 获取设备编号
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string BmsSNInfos(string macid, string key)
        {
            string serialid = "";
            var status = new GpsStatusBll().LoadOrDefault(macid);
            if (status == null)
                return serialid;
            // serialid is replaced by whatever TryGetValue outputs, so a missing key does not
            // necessarily leave the empty string set above.
            status.TempData.TryGetValue(key, out serialid);
            return serialid;
        }
    }
}
