
namespace Raldatro.GpsModel.States
{
    /// <summary>
    /// OBD数据流，P1..Pn 为各项读数，空为未上报
    /// </summary>
    public class PIdData
    {
        /// <summary>
        /// 读数 P1
        /// </summary>
        public double? P1 { get; set; }
        /// <summary>
        /// 读数 P2
        /// </summary>
        public double? P2 { get; set; }
        /// <summary>
        /// 读数 P3
        /// </summary>
        public double? P3 { get; set; }
        /// <summary>
        /// 读数 P4
        /// </summary>
        public double? P4 { get; set; }
        /// <summary>
        /// 读数 P5
        /// </summary>
        public double? P5 { get; set; }
        /// <summary>
        /// 读数 P6
        /// </summary>
        public double? P6 { get; set; }
        /// <summary>
        /// 读数 P7
        /// </summary>
        public double? P7 { get; set; }
        /// <summary>
        /// 读数 P8
        /// </summary>
        public double? P8 { get; set; }
        /// <summary>
        /// 读数 P9
        /// </summary>
        public double? P9 { get; set; }
        /// <summary>
        /// 读数 P10
        /// </summary>
        public double? P10 { get; set; }
        /// <summary>
        /// 读数 P11
        /// </summary>
        public double? P11 { get; set; }
        /// <summary>
        /// 读数 P12
        /// </summary>
        public double? P12 { get; set; }
        /// <summary>
        /// 读数 P13
        /// </summary>
        public double? P13 { get; set; }
        /// <summary>
        /// 读数 P14
        /// </summary>
        public double? P14 { get; set; }
        /// <summary>
        /// 读数 P15
        /// </summary>
        public double? P15 { get; set; }
        /// <summary>
        /// 读数 P16
        /// </summary>
        public double? P16 { get; set; }
        /// <summary>
        /// 读数 P17
        /// </summary>
        public double? P17 { get; set; }
        /// <summary>
        /// 读数 P18
        /// </summary>
        public double? P18 { get; set; }
        /// <summary>
        /// 读数 P47
        /// </summary>
        public double? P47 { get; set; }
    }
}
