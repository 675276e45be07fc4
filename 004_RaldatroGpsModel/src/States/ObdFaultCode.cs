/*
 * Stores an OBD fault code with per-language descriptions in Data, keyed by lowercase language
 * code. SetDescr writes entries, and GetDescr tries the requested language, then "en" unless the
 * request is "cn", then the older ObdDescription, and finally an empty string.
 */
using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// Obd故障码字典
    /// </summary>
    public class ObdFaultCode
    {
        public ObdFaultCode()
        {
            Data = new Dictionary<string, string>();
        }
        public int Id { get; set; }
        /// <summary>
        /// Obd故障码字符串
        /// </summary>
        public string ObdCodeStr { get; set; }
        /// <summary>
        /// 故障码描述（默认为中文）
        /// </summary>
        [Obsolete("弃用改 Descriptions", false)]
        public string ObdDescription { get; set; }
        /// <summary>
        /// 故障描述英文
        /// </summary>
        [Obsolete("弃用改 Descriptions", false)]
        public string ObdDescription_en { get; set; }

        public Dictionary<string, string> Data { get; set; }

        public void SetDescr(string lang, string descr)
        {
            // Lowercasing the key makes "EN" and "en" share one entry; a null or empty description
            // is stored as an empty string, and a null lang throws.
            Data[lang.ToLower()] = string.IsNullOrEmpty(descr) ? "" : descr;
        }

        public string GetDescr(string lang)
        {
            string descr = lang.ToLower();
            string gDescr = string.Empty;
            if (Data.TryGetValue(descr, out gDescr))
            {
                if (string.IsNullOrEmpty(gDescr) == false) return gDescr;
            }

            // For "cn" the English fallback is skipped, so GetDescr("CN") with no cn entry returns
            // ObdDescription even when an "en" entry exists.
            if (descr.ToLower() != "cn")
            {
                if (Data.TryGetValue("en", out gDescr))
                {
                    if (string.IsNullOrEmpty(gDescr) == false) return gDescr;
                }
            }

            return string.IsNullOrEmpty(ObdDescription) ? "" : ObdDescription;
        }
    }
}
