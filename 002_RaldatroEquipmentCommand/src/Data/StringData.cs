namespace Raldatro.EquipmentCommand.Data
{
    /// <summary>
    /// 指令参数：逗号分隔的参数字符串
    /// </summary>
    public class StringData
    {
        /// <summary>
        /// 参数内容
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// 按逗号拆分的参数
        /// </summary>
        public string[] GetParams()
        {
            return Data.Split(',');
        }
    }
}
