/*
 * Carries an info-service account, its password, an owner id as int, and a callback string.
 */
namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 保存信息服务账户记录表Dto
    /// </summary>
    public class SaveInfoUser
    {
       public string infoAccount { get; set;}

       public string infoPassword { get; set; }

       public int custId { get; set; }

       public string callback { get; set; }
    }
}
