/*
 * Alarm row whose Id is a string and whose Ptime is a long, unlike the Guid Id and DateTime Ptime
 * used in AlarmInfoDto.
 */
namespace Raldatro.LocationService.Dtos.AlarmDtos
{
    /// <summary>
    /// 获取告警信息Dto(公安模式)
    /// </summary>
  public class GetAlarmListGABDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public string Id { get; set; }

        public string Macid { get; set; }

        public string FullName { get; set; }

        public string BabyName { get; set; }

        public double Speed { get; set; }

        public int Classify { get; set; }

        public double Lon { get; set; }

        public double Lat { get; set; }

        public long Ptime { get; set; }
    }
}
