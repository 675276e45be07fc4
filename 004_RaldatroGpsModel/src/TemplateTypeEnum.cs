namespace Raldatro.GpsModel
{
    /// <summary>
    /// 短信内容模板
    /// </summary>
    public enum TemplateTypeEnum
    {
        /// <summary>
        /// 定期保养
        /// </summary>
        Maintenance = 0,

        /// <summary>
        /// 到店维保 
        /// </summary>
        VisitMaintenance = 1,

        /// <summary>
        /// 短信预约
        /// </summary>
        NotesOnline = 2,

        /// <summary>
        /// 保险购买
        /// </summary>
        Insurance = 3,

        /// <summary>
        /// 年检预约
        /// </summary>
        AnnualBooking = 4,

        /// <summary>
        /// 换车
        /// </summary>
        ChangeCar = 5,

        /// <summary>
        /// 保养到期提示
        /// </summary>
        MaintenanceOfMaturity = 6,

        /// <summary>
        /// 保险到期提示
        /// </summary>
        expirationOfPolicy = 7,

        /// <summary>
        /// 年检到期提示
        /// </summary>
        YearOfCarefulDue = 8,

        /// <summary>
        /// 事故短信
        /// </summary>
        AccidentRescue = 9,

        /// <summary>
        /// 批量下发短信模板
        /// </summary>
        MassTexting = 10
        
    }
}
