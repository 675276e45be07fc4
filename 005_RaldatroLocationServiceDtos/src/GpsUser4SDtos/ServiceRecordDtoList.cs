/*
 * One service record row: int id, device, user and text, with nullable type and addtime that may
 * be absent.
 */
using System;

namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 服务备注登记列表的Dto
    /// </summary>
    public class ServiceRecordDtoList
    {
       public int id { get; set; }
       public string macid { get; set; }
       public int? type { get; set; }
       public DateTime? addtime { get; set; }
       public string username { get; set; }
       public string describe { get; set; }
   
    }
}
