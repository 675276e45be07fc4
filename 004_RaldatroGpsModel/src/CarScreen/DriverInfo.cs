using System;

namespace Raldatro.GpsModel.CarScreen {
    /// <summary>
    /// 司机信息
    /// </summary>
    public class DriverInfo {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string DeiverName { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }


        /// <summary>
        /// 电话
        /// </summary>
        public string Tel { get; set; }

        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
        /// <summary>
        /// 驾驶证
        /// </summary>
        public string DriverLicense { get; set; }
    }
}
