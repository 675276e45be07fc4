using Raldatro.GpsModel.States;
using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_EnclosureRecords
    /// </summary>		
    public class GpsEnclosureRecords
    {
        /// <summary>
        /// Each record is created with a UTC timestamp and a new Id. UserIdList stays null until
        /// assigned.
        /// </summary>
        public GpsEnclosureRecords()
        {
            // UTC time. Convert it to the account time zone for display.
            Addtime = DateTime.UtcNow;
            // A fresh Guid per instance. Loading from storage overwrites it.
            Id = Guid.NewGuid();
        }

        /// <summary>
        /// 唯一标识Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 所属人账户Id
        /// </summary>
        public List<Guid> UserIdList { get; set; }

        /// <summary>
        /// 设备编号
        /// </summary>		
        public string Macid { get; set; }

        /// <summary>
        /// 车牌号码
        /// </summary>		
        public string FullName { get; set; }

        /// <summary>
        /// 经度		
        /// </summary>		
        public double Lat { get; set; }

        /// <summary>
        /// 纬度		
        /// </summary>		
        public double Lon { get; set; }

        /// <summary>
        /// 添加时间		
        /// </summary>		
        public DateTime Addtime { get; set; }

        /// <summary>
        /// 速度  KM/H		
        /// </summary>		
        public double Speed { get; set; }

        /// <summary>
        /// 方向度数	
        /// </summary>		
        public double Dir { get; set; }

        /// <summary>
        /// 围栏名称
        /// </summary>		
        public string EnclosureName { get; set; }

        /// <summary>
        /// 围栏ID	
        /// </summary>	
        public string EnclosureId { get; set; }

        /// <summary>
        /// 事件类型
        /// </summary>	
        public EventType Event { get; set; }

        /// <summary>
        /// 围栏类型
        /// </summary>	
        public EnclosureTypes Enclosure { get; set; }
    }
}
