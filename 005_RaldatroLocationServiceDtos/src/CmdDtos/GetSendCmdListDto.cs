using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.CmdDtos
{
    /// <summary>
    /// One sent command with its reply. ExtData starts empty so callers can add entries without a
    /// null check.
    /// </summary>
    public class GetSendCmdListDto
    {
        public GetSendCmdListDto()
        {
            this.ExtData = new Dictionary<string, string>();
        }
        /// <summary>
        /// 指令含义
        /// </summary>
        public string Describe { get; set; }

        /// <summary>
        /// 参数
        /// </summary>
        public string Param { get; set; }

        /// <summary>
        /// 是否执行成功
        /// </summary>
        public string IsOK { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string Msg { get; set; }

        /// <summary>
        /// 下发时间时间戳
        /// </summary>
        public long SendTime { get; set; }

        /// <summary>
        /// 收到回应时间时间戳
        /// </summary>
        public long AddTime { get; set; }

        /// <summary>
        /// 扩展数据
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }
    }
}
