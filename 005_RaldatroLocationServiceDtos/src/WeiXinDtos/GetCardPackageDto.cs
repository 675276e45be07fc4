using System.Collections.Generic;

namespace Raldatro.LocationService.Dtos.WeiXinDtos
{
    public class GetCardPackageDto
    {
        /// <summary>
        /// No constructor fills data, so it stays null until assigned.
        /// </summary>
        public List<Data> data { get; set; }
    }
    public class Data
    {
        /// <summary>
        /// Id is text, not a Guid. Money is a double, so a divided fen amount such as 2273 / 100
        /// gives 22.73.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// flow 套餐的名字
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// flow 套餐的流量大小
        /// </summary>
        public double DataTraffic { get; set; }
        /// <summary>
        /// flos 套餐的流量有效月份
        /// </summary>
        public int ValidityMonth { get; set; }
        /// <summary>
        /// 接受微信返回来的价钱以分为单位所以直接除于100元
        /// </summary>
        public double Money { get; set; }
    }
}
