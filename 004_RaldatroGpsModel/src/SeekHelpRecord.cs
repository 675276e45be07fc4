namespace Raldatro.GpsModel
{
    using System;
    /// <summary>
    /// 微信SOS求救发送日志
    /// </summary>
    public class SeekHelpRecord
    {
        /// <summary>
        /// 数据ID
        /// UTC
        /// </summary>
        public Guid Id { get; set; }
        /// <summary>
        /// 报警记录Id
        /// 忽略已生成的短信记录
        /// </summary>
        public decimal WarningId { get; set; }
        /// <summary>
        /// 用户id
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 设备id
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 品牌类型
        /// 国标协议：0-Aprilia，1-HARLEY-DAVIDSON，2-KTM，3-Piaggio，4-VICTORY
        /// </summary>
        public int? Brand { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 型号
        /// </summary>
        public string MotorcycleType { get; set; }
        /// <summary>
        /// 发送姓名1
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 发送手机1
        /// </summary>
        public string Phone { get; set; }
        /// <summary>
        /// 故障地纬度
        /// </summary>
        public double? Lat { get; set; }
        /// <summary>
        /// 故障地经度
        /// </summary>
        public double? Lon { get; set; }
        /// <summary>
        /// 发送时间
        /// </summary>
        public long SOSTime { get; set; }
        /// <summary>
        /// 记录生成时间
        /// </summary>
        public long RecordDate { get; set; }
    }
}
