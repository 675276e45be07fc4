using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.Data
{
    /// <summary>
    /// 输入参数
    /// </summary>
    public class ParamData
    {
        /// <summary>
        /// 車載機的机器号
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 計算機型號
        /// </summary>
        public MacTypeEnum MacType { get; set; }

        /// <summary>
        /// 附加属性
        /// </summary>
        public Dictionary<string, string> ExtendString { get; set; }

        /// <summary>
        /// 获取附加属性
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public string GetExtend(string key)
        {
            // A missing dictionary and a missing key both return an empty string, never null.
            if (ExtendString == null)
                return "";
            string value = string.Empty;
            // Keys are matched with the dictionary's own comparer, case-sensitive by default.
            if (ExtendString.TryGetValue(key, out value))
            {
                return value;
            }
            return "";
        }

        /// <summary>
        /// 計算機指令
        /// </summary>
        public CommandTypeEnum CommandType { get; set; }

        /// <summary>
        /// 数据参数
        /// </summary>
        public StringData Param { get; set; }

    }
}
