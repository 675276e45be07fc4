using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Enclosure {
    /// <summary>
    /// 围栏报警信息
    /// </summary>
    public class GpsEnclosureReport {
        /// <summary>
        /// A fence alarm record for one device. It is fanned out to every user in UserIdList.
        /// </summary>
        public GpsEnclosureReport() {
            // Addtime defaults to the UTC time of creation, not the time of the fix. Set it from
            // the device data if that matters. UserIdList is not created here and starts out null.
            Addtime = DateTime.UtcNow;
        }
        public Guid Id { get; set; }
        /// <summary>
        /// 用户列表
        /// </summary>
        public List<Guid> UserIdList { get; set; }
        /// <summary>
        /// 设备唯一代码
        /// </summary>
        public string Macid { get; set; }
        /// <summary>
        /// 纬度
        /// </summary>
        public double Lat { get; set; }
        /// <summary>
        /// 经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 时间
        /// </summary>
        public DateTime Addtime { get; set; }
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed { get; set; }
        /// <summary>
        /// 方向 
        /// </summary>
        public double Dir { get; set; }
        /// <summary>
        /// 围栏地址
        /// </summary>
        public string EnclosureName { get; set; }
        /// <summary>
        /// 围栏ID
        /// </summary>
        public string EnclosureId { get; set; }
        /// <summary>
        /// 围栏类型
        /// </summary>
        public FenceTypeEnum FenceType { get; set; }
        /// <summary>
        /// 进出状态
        /// </summary>
        public EnclosureType State { get; set; }
        
    }
}
