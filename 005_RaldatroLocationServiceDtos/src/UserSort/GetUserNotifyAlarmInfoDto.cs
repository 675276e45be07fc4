/*
 * Holds alarm notification settings: Balance and TelephoneNumber strings, two on/off flags, and
 * the int alarm types to accept.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.UserSort
{
    public class GetUserNotifyAlarmInfoDto
    {
        public GetUserNotifyAlarmInfoDto()
        {
            // Starts empty, so AcceptWarns is non-null after construction.
            AcceptWarns = new List<int>();
        }
        public string Balance { get; set; }
        public string TelephoneNumber { get; set; }
        public bool IsOpen { get; set; }
        public bool IsLowerOpen { get; set; }
        /// <summary>
        /// 接收告警类型
        /// </summary>
        public List<int> AcceptWarns { get; set; }
    }
}
