namespace Raldatro.GpsModel.User4s
{
    /// <summary>
    /// 提醒表单类型
    /// </summary>
    public enum TableTypeEnum
    {
        /// <summary>
        /// 年检
        /// </summary>
        AnnualOline = 0,
        /// <summary>
        /// 换车
        /// </summary>
        ChangeCarOline = 1,
        /// <summary>
        /// 保险
        /// </summary>
        InsuranceOnline = 2,
        /// <summary>
        /// 保养
        /// </summary>
        MaintenanceOline = 3,
        /// <summary>
        /// 到店维保
        /// </summary>
        VisitMaintenanceOline = 4,

        /// <summary>
        /// 短信提醒
        /// </summary>
        NotesOnlie = 5,

        /// <summary>
        /// 系统消息
        /// </summary>
        SystemMsg = 6,
        ChangeCar = ChangeCarOline,
        GuestBook = NotesOnlie,
        InsuranceBookingOlineDatingServices = InsuranceOnline,
        MaintenanceOnlineLogs = MaintenanceOline,
        VisitMaintenanceOnlineLogs = VisitMaintenanceOline,
        年审在线预约 = AnnualOline,
    }
}
