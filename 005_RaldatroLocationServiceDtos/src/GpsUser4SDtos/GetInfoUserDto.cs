namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 获取信息调给服务的端口表的Dto
    /// </summary>
    public class GetInfoUserDto
    {
        /// <summary>
        /// 信息服务账号
        /// </summary>
       public string infoAccount { get; set; }
       /// <summary>
       /// 信息服务密码
       /// </summary>
       public string infoPassword { get; set; }
        /// <summary>
        /// 余额
        /// </summary>
       public double? balance { get; set;}
        /// <summary>
        /// 服务端口文本
        /// </summary>
       public string infoContext { get; set; }
        /// <summary>
        /// 年审端口文本
        /// </summary>
       public string annualAuditContext { get; set; }
        /// <summary>
        /// 保险端口文本
        /// </summary>
       public string insuranceContext { get; set; }
        /// <summary>
        /// 寻车端口文本
        /// </summary>
       public string seekContext { get; set; }
        /// <summary>
        /// 碰撞端口文本
        /// </summary>
       public string collisionContext { get; set; }
        /// <summary>
        /// 保养端口文本
        /// </summary>
       public string maintainContext { get; set; }
        /// <summary>
        /// OBD文本
        /// </summary>
       public string obdContext { get; set; }
    }
}
