/*
 * Holds one alarm from a device: position, speed, direction, type and description ids, and a Notea
 * string. ToFormatString and ToObject convert it to and from an eleven-field comma-separated line,
 * so both must keep the same field order. GetNotea and GetIsRead read the two '|'-separated parts
 * of Notea.
 */
namespace Raldatro.GpsModel.Warn
{
    using System;
    /// <summary>
    /// GPS报警消息
    /// 报警通知实体
    /// </summary>
    public class GpsWarn
    {
        public GpsWarn()
        {
            Id = Guid.NewGuid();
        }
        /// <summary>
        /// 数据标识
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 设备id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 设备发生时间
        /// </summary>
        public long PTime { get; set; }
        /// <summary>
        /// 历史报警Id
        /// </summary>
        public long AddTime { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }
        /// <summary>
        /// 方向
        /// </summary>
        public int Dir { get; set; }
        /// <summary>
        /// 类型id
        /// </summary>
        public int Classify { get; set; }
        /// <summary>
        /// 描述id
        /// </summary>
        public int Describe { get; set; }

        /// <summary>
        /// Notea holds text, optionally followed by '|' and a read flag, for example "addr|1".
        /// </summary>
        private string _Notea;
        /// <summary>
        /// 备注  enAddress-adress-city-[isRead:1已读，为空或0未读]
        /// </summary>
        public string Notea
        {
            get { return _Notea; }
            set { _Notea = value; }
        }

        /// <summary>
        /// 地址
        /// </summary>
        /// <returns></returns>
        public string GetNotea()
        {
            if (string.IsNullOrEmpty(_Notea))
                return "";
            // When there is more than one '|' segment only the first is returned: "addr|1" gives
            // "addr", and "addr" gives "addr".
            var a = _Notea.Split('|');
            if (a.Length > 1)
            {
                return a[0];
            }
            return _Notea;
        }
        /// <summary>
        /// 获得是否已读
        /// </summary>
        /// <returns></returns>
        public int GetIsRead()
        {
            if (string.IsNullOrEmpty(_Notea))
                return 0;
            var a = _Notea.Split('|');
            if (a.Length == 1)
            {
                return 0;
            }
            var t = 0;
            // A second segment that is not an integer counts as unread: "addr|x" gives 0, "addr|1"
            // gives 1.
            if (!int.TryParse(a[1], out t))
                return 0;
            return t;
        }

        /// <summary>
        /// 格式化字符
        /// 内部数据传输格式
        /// </summary>
        /// <returns></returns>
        public string ToFormatString()
        {
            // Commas inside Notea would split it into extra fields, so they become '$' here and
            // ToObject turns them back into commas.
            var a = !string.IsNullOrEmpty(Notea) ? Notea.Replace(",", "$") : "";
            // {0:n} writes the Guid as 32 hex digits without hyphens, which Guid.Parse accepts;
            // Lat and Lon keep up to seven decimals and Speed two, so 22.5 becomes "22.5" and
            // finer digits are rounded away.
            return string.Format("{0:n},{1},{2},{3},{4:0.#######},{5:0.#######},{6:0.##},{7},{8},{9},{10}"
                , Id, Macid, PTime, AddTime, Lat, Lon, Speed, Dir, Classify, Describe, a);
        }

        /// <summary>
        /// ToObject
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static GpsWarn ToObject(string data)
        {
            // Fields are read in the exact order ToFormatString writes them; fewer than eleven
            // fields throw IndexOutOfRangeException, and a non-numeric field throws
            // FormatException.
            var dataString = data.Split(',');
            var i = 0;
            var obj = new GpsWarn();
            obj.Id = Guid.Parse(dataString[i++]);
            obj.Macid = dataString[i++];
            obj.PTime = long.Parse(dataString[i++]);
            obj.AddTime = long.Parse(dataString[i++]);
            obj.Lat = double.Parse(dataString[i++]);
            obj.Lon = double.Parse(dataString[i++]);
            obj.Speed = double.Parse(dataString[i++]);
            obj.Dir = int.Parse(dataString[i++]);
            obj.Classify = int.Parse(dataString[i++]);
            obj.Describe = int.Parse(dataString[i++]);
            var n = dataString[i++];
            obj.Notea = !string.IsNullOrEmpty(n) ? n.Replace("$", ",") : "";
            return obj;
        }
    }
}
