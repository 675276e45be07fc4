namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// 设置信息模板的Dto
    /// </summary>
    public class SetInfoModelsDto
    {
        /// <summary>
        /// Id名
        /// </summary>
       public int id { get; set; }

        /// <summary>
        /// 信息类
        /// </summary>
       public int infoModelsType { get; set; }

        /// <summary>
        /// 文本内容
        /// </summary>
       public string text { get; set; }
        
        /// <summary>
        /// 车主Id
        /// </summary>
       public string custId { get; set; }

       /// <summary>
       /// Name of the script callback the reply is wrapped in, the same as in the other save
       /// requests.
       /// </summary>
       public string callback { get; set; }
    }
}
