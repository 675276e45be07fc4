namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// One row of the lost-item export. Num is the row sequence number, and the remaining fields
    /// are the column values in the order the region lists them.
    /// </summary>
    public class LostArticleToExcelDto
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int Num { get; set; }
        #region 导出数据列头赋值
        /// <summary>
        /// 设备型号
        /// </summary>
        public string EquipmentType { get; set; }
        /// <summary>
        /// Sim卡
        /// </summary>
        public string Sim { get; set; }

        /// <summary>
        /// Iccid号
        /// </summary>
        public string Iccid { get; set; }
        /// <summary>
        /// 物主姓名
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 设备终端号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contacts { get; set; }
        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactNumber { get; set; }
        /// <summary>
        /// 激活时间
        /// </summary>
        public string ActivationTime { get; set; }
        /// <summary>
        /// 用户有效期
        /// </summary>
        public string UserExpiration { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks { get; set; }
        #endregion

    }
}
