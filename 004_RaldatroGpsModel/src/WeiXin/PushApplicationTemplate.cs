using System;
namespace Raldatro.GpsModel.WeiXin
{
    using System.Collections.Generic;
    /// <summary>
    /// 微信公众号模版消息ID
    /// </summary>
    public class PushApplicationTemplate
    {
        public PushApplicationTemplate()
        {
            // AddTime is stamped in UTC. UpdTime stays at default(DateTime) until a caller sets
            // it.
            AddTime = DateTime.UtcNow;
            // The map holds one template id per TemplateType. Assigning a type that already has an
            // entry replaces its id.
            Data = new Dictionary<TemplateType, string>();
        }
        /// <summary>
        /// 应用ID
        /// </summary>
        public string Appid { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public Dictionary<TemplateType, string> Data { get; set; }
        /// <summary>
        /// 最新更新
        /// </summary>
        public DateTime UpdTime { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
}
