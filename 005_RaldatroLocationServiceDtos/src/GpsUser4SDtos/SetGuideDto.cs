namespace Raldatro.LocationService.Dtos.GpsUser4SDtos
{
    /// <summary>
    /// Carries a guide message made of a title and content, and callback names what the reply is
    /// wrapped in.
    /// </summary>
    public class SetGuideDto
    {
        /// <summary>
        /// 标识主键id
        /// </summary>
       public int id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
       public string title { get; set; }

        /// <summary>
        /// 发送内容
        /// </summary>
       public string context { get; set; }

       public string typeGuide { get; set; }

       public string callback { get; set; }
    }
}
