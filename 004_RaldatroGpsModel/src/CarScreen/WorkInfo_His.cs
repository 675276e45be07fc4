using System;

namespace Raldatro.GpsModel.CarScreen {
    /// <summary>
    /// 工作信息记录对象
    /// </summary>
    public class WorkInfo_His {
        /// <summary>
        /// Each shift record gets its own Id. The fuel used during the shift is BeginOil - EndOil,
        /// for example 40.0 - 32.5 = 7.5. WorkType and CarType store the Ids of WorkType and
        /// CarType records.
        /// </summary>
        public WorkInfo_His() {
            this.Id = Guid.NewGuid();
        } 
        public Guid Id { get; set; }

        /// <summary>
        /// 驾驶员ID
        /// </summary>
        public string DriverId { get; set; }

        /// <summary>
        /// 设备ID
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime BeginTime { get; set; }
        /// <summary>
        /// 开始时间的时候剩余油料
        /// </summary>
        public double BeginOil { get; set; }
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndTime { get; set; }
        /// <summary>
        /// 结束时间的剩余油料
        /// </summary>
        public double EndOil { get; set; }

        /// <summary>
        /// 工种
        /// </summary>
        public Guid WorkType { get; set; }
        /// <summary>
        /// 车型
        /// </summary>
        public Guid CarType { get; set; }
    }
}
