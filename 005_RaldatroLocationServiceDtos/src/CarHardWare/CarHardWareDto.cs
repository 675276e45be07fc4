/*
 * Shapes a vehicle fault and maintenance summary. CarHardWareDto groups the full OBD code list,
 * the latest code and a Rows record of counts, engine readings, speed and time strings. Its
 * constructor fills every reference member, so a new instance serializes with an empty list and
 * default-valued nested objects instead of nulls.
 */
using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.CarHardWare
{
    /// <summary>
    /// 所有obd码
    /// </summary>
    public class ObdList
    {
        /// <summary>
        /// obd值
        /// </summary>
        public string obdcode { get; set; }
        /// <summary>
        /// 故障码简称
        /// </summary>
        public string obdcodestr { get; set; }

        /// <summary>
        /// 故障码名称
        /// </summary>
        public string obddescription { get; set; }
    }

    /// <summary>
    /// 故障列表
    /// </summary>
    public class CarHardWareDto
    {
        /// <summary>
        /// Creating obdList, obd and rows up front lets callers add items or set nested fields at
        /// once without null checks. A setter can still replace any of them with null.
        /// </summary>
        public CarHardWareDto()
        {
            this.obdList = new List<ObdList>();
            this.obd = new ObdList();
            this.rows = new Rows();
        }
        /// <summary>
        /// 所有obd码
        /// </summary>
        public List<ObdList> obdList { get; set; }
        /// <summary>
        /// 最新故障码
        /// </summary>
        public ObdList obd { get; set; }

        /// <summary>
        /// 保养项目
        /// </summary>
        public Rows rows { get; set; }
    }

    public class Rows
    {
        /// <summary>
        /// 洗车次数
        /// </summary>
        public int washCount { get; set; }
        /// <summary>
        /// 打蜡次数
        /// </summary>
        public int waxCount { get; set; }
        /// <summary>
        /// 评分
        /// </summary>
        public int markCount { get; set; }
        /// <summary>
        /// 设备id、发动机数据流、速度、健康分数与时间
        /// </summary>
        public string macid { get; set; }
        /// <summary>
        /// P1 to P18 and P47 are unlabeled doubles that default to 0.0, so an unset reading cannot
        /// be told apart from a real zero.
        /// </summary>
        public double P1 { get; set; }
        public double P2 { get; set; }
        public double P3 { get; set; }
        public double P4 { get; set; }
        public double P5 { get; set; }
        public double P6 { get; set; }
        public double P7 { get; set; }
        public double P8 { get; set; }
        public double P9 { get; set; }
        public double P10 { get; set; }
        public double P11 { get; set; }
        public double P12 { get; set; }
        public double P13 { get; set; }
        public double P14 { get; set; }
        public double P15 { get; set; }
        public double P16 { get; set; }
        public double P17 { get; set; }
        public double P18 { get; set; }
        public double P47 { get; set; }
        public double speed { get; set; }
        /// <summary>
        /// fraction and the three time fields are strings, so callers format and parse them; they
        /// start null.
        /// </summary>
        public string fraction { get; set; }
        public string StateTime { get; set; }
        public string CurCodeTime { get; set; }
        public string HisCodeTime { get; set; }

    }
}
