/*
 * Wraps push records under one infoType. DataDto holds a list of CLBPushDto items, each with a
 * phone, a content string and a long time.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    public class DataDto
    {
        /// <summary>
        /// Creating the list here lets callers Add records at once, and the list serializes as
        /// empty, not null.
        /// </summary>
        public DataDto()
        {
            this.data = new List<CLBPushDto>();
        }
        /// <summary>
        /// 推送类型
        /// </summary>
        public string infoType { get; set; }
        public List<CLBPushDto> data { get; set; }
    }
    public class CLBPushDto
    {
        /// <summary>
        /// 接收推送手机号
        /// </summary>
        public string phone { get; set; }
        /// <summary>
        /// 推送消息内容
        /// </summary>
        public string content { get; set; }
        /// <summary>
        /// 消息发送时间
        /// </summary>
        public long time { get; set; }
    }
}
