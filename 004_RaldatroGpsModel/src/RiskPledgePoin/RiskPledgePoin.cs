using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.RiskPledgePoin
{
    /// <summary>
    /// 抵押档次表
    /// </summary>
    public class GpsPledge
    {
        /// <summary>
        /// AddTime is stamped in UTC. Id is not generated here and stays Guid.Empty until assigned.
        /// </summary>
        public GpsPledge()
        {
            AddTime = DateTime.UtcNow;
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        public Guid UserId { get; set; }
        /// <summary>
        /// 抵押档次名称
        /// </summary>
        public string PledgeName { get; set; }
        /// <summary>
        /// 档次纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 档次经度
        /// </summary>
        public double Lon { get; set; }
        /// <summary>
        /// 档次经半径 米
        /// </summary>
        public int Radius { get; set; }
        /// <summary>
        /// 类型 0.进入抵押档次报警 1.离开抵押档次报警  2.进出抵押档次报警
        /// </summary>
        public int AlertType { get; set; }
    
        /// <summary>
        /// 抵押点类型  0 系统点  1 用户点
        /// </summary>
        public int PointType { get; set; }

        /// <summary>
        /// 超时驻留时间(单位分钟)
        /// </summary>
        public int TimeoutDwellTime { get; set; }
        /// <summary>
        ///  备注
        /// </summary>
        public string Remarks { get; set; }
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddTime { get; set; }
    }
    /// <summary>
    /// 抵押点报警信息
    /// </summary>
    public class GpsPledgeReport
    {
        /// <summary>
        /// Starts with no recipients and an alert time of creation in UTC. Id stays Guid.Empty.
        /// </summary>
        public GpsPledgeReport()
        {

            // Never null on a new report, so recipients can be added at once.
            UserIdList=new List<Guid>(); 
            AlertTime = DateTime.UtcNow;
        }
        /// <summary>
        /// Id
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// 推送的目标用户
        /// </summary>
        public List<Guid> UserIdList { get; set; }

        /// <summary>
        /// 抵押档次名称
        /// </summary>
        public string  PledgeName { get; set; }
        /// <summary>
        /// MACID
        /// </summary>
        public string Macid { get; set; }

        /// <summary>
        /// 告警类型
        /// </summary>
        public int AlertType { get; set; }

        /// <summary>
        /// 抵押点类型 0 系统点 1 用户点
        /// </summary>
        public int PointType { get; set; }

        /// <summary>
        ///  概率时间
        /// </summary>
        public DateTime AlertTime { get; set; }
        /// <summary>
        /// 报警位置纬度
        /// </summary>
        public double Lat { get; set; }

        /// <summary>
        /// 告警位置经度
        /// </summary>
        public double Lon { get; set; }

        /// <summary>
        /// 设备停留了多久
        /// </summary>
        public int TotalMinutes { get; set; }
    }


}
