using Raldatro.GpsModel.Route;
using System;

namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class GetFenceDataDto
    {
        /// <summary>
        /// NorthEast and SouthWest both hold latitude then longitude. deType is null when unset,
        /// otherwise 1 to 4, and is separate from fenceType. param is a string whose format is not
        /// defined here.
        /// </summary>
        public Guid id { get; set; }
        /// <summary>
        /// 围栏名称
        /// </summary>
        public string fenceName { set; get; }
        public int fenceType { set; get; }
        public string param { set; get; }
        /// <summary>
        /// 1:线路 2:矩行 3:圆形 4:多边形
        /// </summary>
        public int? deType { set; get; }

        /// <summary>
        /// 围栏报警处理 绑定的Gps状态类型
        /// </summary>
        public FenceTypeEnum defenceStatus { set; get; }

        /// <summary>
        /// 东北角 统一 纬经度
        /// </summary>
        public string NorthEast { set; get; }

        /// <summary>
        /// 西南角 统一 纬经度
        /// </summary>
        public string SouthWest { set; get; }
    }
}
