using System;

namespace Raldatro.LocationService.Dtos.Enterprise
{
    /// <summary>
    /// Vehicle record for the web api; RegistrationDate is a long time value, while the spreadsheet
    /// version holds it as text.
    /// </summary>
    public class GetVehicleInfoDto
    {
        /// <summary>
        /// 设备表ID索引
        /// </summary>
        public Guid Id { get; set; }


        /// <summary>
        /// 车辆手机号
        /// </summary>
        public String CarPhone { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public String CarType { get; set; }

        /// <summary>
        /// 经营方式
        /// </summary>
        public String CarDoBusinessPattern { get; set; }

        /// <summary>
        /// 车牌颜色
        /// </summary>
        public String CarNumColor { get; set; }

        /// <summary>
        /// 车小颜色
        /// </summary>
        public String CarColor { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public String CarBrand { get; set; }

        /// <summary>
        /// 油箱型号
        /// </summary>
        public String FuelTankModel { get; set; }

        /// <summary>
        /// 行车记录仪机身号
        /// </summary>
        public String DVRDeviceId { get; set; }

        /// <summary>
        /// 运输证号码
        /// </summary>
        public String TransportCertificateNumber { get; set; }

        /// <summary>
        /// 线路性质
        /// </summary>
        public String LineProperty { get; set; }

        /// <summary>
        /// 档案编号
        /// </summary>
        public String FilesNumber { get; set; }

        /// <summary>
        /// 登记日期
        /// </summary>
        public long RegistrationDate { get; set; }

        /// <summary>
        /// 发动机号
        /// </summary>
        public String EngineNumber { get; set; }
        /// <summary>
        /// 车辆架号
        /// </summary>
        public String VehicleFrameNumber { get; set; }

        /// <summary>
        /// 使用卡牌号
        /// </summary>
        public String UseCardNuber { get; set; }

        /// <summary>
        /// 验座号
        /// </summary>
        public String CheckSeat { get; set; }

    }
}
