using Raldatro.GpsModel.States;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// 记录出库单号GPS设备
    /// </summary>
    public class OutOrderRecord
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 出库单号
        /// </summary>
        public string BillNumber { get; set; }

        /// <summary>
        /// 动态电子围栏Id
        /// </summary>
        public string EnclosureId { get; set; }

        /// <summary>
        /// 出库产品的类型
        /// </summary>
        public int EnclosureType { get; set; }
    }
}
