/*
 * Holds one ACC on/off segment with its start and end positions and its mileage, and turns it into
 * one comma-separated line and back. ToFormatString writes seven numeric fields in a fixed order,
 * then the extension entries. ToObject reads them back in that same order, so the two methods must
 * change together.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// Acc状态统计
    /// </summary>
    public class AccMil
    {
        /// <summary>
        /// ExtData starts empty so that ToFormatString can iterate it and ToObject can add to it
        /// straight away.
        /// </summary>
        public AccMil()
        {
            ExtData=new Dictionary<string, string>();
        }

        /// <summary>
        /// ACC开启时间
        /// </summary>
        public long AccOnTime { get; set; }
        /// <summary>
        /// Acc开启 纬度
        /// </summary>
        public double AccOnLat { get; set; }
        /// <summary>
        /// Acc开启经度
        /// </summary>
        public double AccOnLng { get; set; }

        /// <summary>
        /// Acc关闭时间
        /// </summary>
        public long AccOffTime { get; set; }
        /// <summary>
        /// ACC关闭 纬度
        /// </summary>
        public double AccOffLat { get; set; }
        /// <summary>
        /// ACC关闭经度
        /// </summary>
        public double AccOffLng { get; set; }

        /// <summary>
        /// 里程
        /// </summary>
        public long Mil { get; set; }

        /// <summary>
        /// 扩展
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        public string ToFormatString()
        {
            var json = new StringBuilder();


            foreach (KeyValuePair<string, string> keyValue in ExtData)
            {
                // Each entry becomes key#value$, so {a:1, b:2} gives a#1$b#2$. Keys and values
                // must not contain ',', '#' or '$', because ToObject splits on them.
                json.AppendFormat("{0}#{1}$", keyValue.Key, keyValue.Value);
            }


            // The eighth field is always written, even when it is empty. For example, with no
            // extensions the line is 100,31.2,121.5,200,31.3,121.6,5000, with a trailing comma.
            // Doubles use the current culture here and in ToObject.
            return string.Format("{0},{1},{2},{3},{4},{5},{6},{7}", AccOnTime, AccOnLat, AccOnLng, AccOffTime, AccOffLat, AccOffLng, Mil, json);
        }

        public static AccMil ToObject(string data)
        {
            var item = data.Split(',');
            int i = 0;
            var uploadTimes = new AccMil();
            uploadTimes.AccOnTime = long.Parse(item[i++]);
            uploadTimes.AccOnLat = double.Parse(item[i++]);
            uploadTimes.AccOnLng = double.Parse(item[i++]);
            uploadTimes.AccOffTime = long.Parse(item[i++]);
            uploadTimes.AccOffLat = double.Parse(item[i++]);
            uploadTimes.AccOffLng = double.Parse(item[i++]);
            uploadTimes.Mil = long.Parse(item[i++]);
            // An empty eighth field means there is no extension data. The fields before it must be
            // present and numeric, or Parse throws.
            if (item[i].Length == 0) return uploadTimes;
            var extDatas = item[i].Split('$');
            foreach (var extData in extDatas)
            {
                // The trailing $ leaves an empty final piece, which is skipped.
                if (string.IsNullOrEmpty(extData))
                {
                    continue;
                }
                var extDataItem = extData.Split('#');
                // A repeated key keeps the last value read.
                uploadTimes.ExtData[extDataItem[0]] = extDataItem[1];
            }
            return uploadTimes;
        }
    }
}
