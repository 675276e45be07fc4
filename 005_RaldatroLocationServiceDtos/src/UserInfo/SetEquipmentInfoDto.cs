namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Editable device details. Dates and mileage are strings, so any validation happens elsewhere.
    /// </summary>
    public class SetEquipmentInfoDto
    {
        /// <summary>
        /// 终端帐号
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 车辆姓名
        /// </summary>
        public string FullName { get; set; }
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 车辆类型Url
        /// </summary>
        public string MactypePic { get; set; }
        /// <summary>
        /// 物主联系人
        /// </summary>
        public string LinkName { get; set; }
        /// <summary>
        /// 物主电话
        /// </summary>
        public string LinkTel { get; set; }
        /// <summary>
        /// sim卡
        /// </summary>
        public string Sim { get; set; }
        /// <summary>
        /// 车辆识别码
        /// </summary>
        public string VINNumber { get; set; }
        /// <summary>
        /// 引擎号
        /// </summary>
        public string EngineNumber { get; set; }
        /// <summary>
        /// 用途
        /// </summary>
        public string Apply { get; set; }
        /// <summary>
        /// 购买时间
        /// </summary>
        public string PurchaseDate { get; set; }
        /// <summary>
        /// 里程数
        /// </summary>
        public string Mileage { get; set; }
        /// <summary>
        /// 交强险
        /// </summary>
        public string InsuranceDime { get; set; }
    }
}
