namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 保存信息模板的Dto
    /// </summary>
    public class GetInfoModelsDto
    {
        #region 公有属性

        /// <summary>
        /// id标识
        /// </summary>
       public int id { get; set; }
       /// <summary>
       /// 文本
       /// </summary>
       public string cntactText { get; set; }
       /// <summary>
       /// 名称
       /// </summary>
       public string uIdName { get; set; }
        #endregion
    }
}
