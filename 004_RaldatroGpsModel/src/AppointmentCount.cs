namespace Raldatro.GpsModel
{
    using System;
    /// <summary>
    /// 预约计数
    /// </summary>
    public class AppointmentCount
    {
        /// <summary>
        /// One counter per booking type for a user. Each counter is a plain int with no bounds
        /// shown, so nothing here stops it going negative.
        /// </summary>
        public Guid Id { get; set; }
        public Guid UserId { get; set; }
        /// <summary>
        /// 年保
        /// </summary>
        public int Maintenance { get; set; }
        /// <summary>
        /// 上门预约
        /// </summary>
        public int VisitMaintenance { get; set; }
        /// <summary>
        /// 在线预约
        /// </summary>
        public int NotesOnline { get; set; }
        /// <summary>
        /// 保险预约
        /// </summary>
        public int Insurance { get; set; }
        /// <summary>
        /// 年检预约
        /// </summary>
        public int AnnualBooking { get; set; }
        /// <summary>
        /// 车辆过户
        /// </summary>
        public int ChangeCar { get; set; }
    }
}
