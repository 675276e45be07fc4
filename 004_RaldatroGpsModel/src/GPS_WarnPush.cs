using System;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// gps_warn_set（报警提醒设置集合）集合
    /// </summary>
    public class GpsWarnSet
    {
        /// <summary>
        /// Starts Data as an empty list so callers can add items without a null check. Count is set
        /// separately and is not kept in step with Data.Count.
        /// </summary>
        public GpsWarnSet()
        {
            // The list is created once here; replacing Data through the setter drops this
            // instance.
            Data = new System.Collections.Generic.List<GpsWarnPush>();
        }

        /// <summary>
        /// id
        /// </summary>
        public Guid Id { set; get; }

        /// <summary>
        /// 个数
        /// </summary>
        public int Count { set; get; }

        /// <summary>
        /// 数据模型
        /// </summary>
        public System.Collections.Generic.List<GpsWarnPush> Data { set; get; }
    }

    /// <summary>
    /// gps_warn_push（报警提醒设置）模型
    /// </summary>
    public class GpsWarnPush
    {
        /// <summary>
        /// id
        /// </summary>
        public Guid Id { set; get; }

        /// <summary>
        /// 设备编号
        /// </summary>
        public string Macid { set; get; }

        /// <summary>
        /// 指定时间
        /// </summary>
        public DateTime Ptime { set; get; }

        /// <summary>
        /// 经度
        /// </summary>
        public double Lat { set; get; }

        /// <summary>
        /// 纬度
        /// </summary>
        public double Lon { set; get; }

        /// <summary>
        /// 报警类型
        /// </summary>
        public int Classify { set; get; }

        /// <summary>
        /// 报警描述
        /// </summary>
        public int ClassifyDescribe { set; get; }
    }
}
