using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel
{
    /// <summary>
    /// GPS_UsersCache
    /// </summary>		
    public class GpsUserCache
    {
        /// <summary>
        /// Only ExtData is initialised. ParentPath and the nullable time and position fields start
        /// out null.
        /// </summary>
        public GpsUserCache()
        {
            ExtData = new Dictionary<string, string>();
        }

        /// <summary>
        /// 设备编号		
        /// </summary>		
        public string Id { get; set; }

        /// <summary>
        /// 车牌号码		
        /// </summary>		
        public string platenumber { get; set; }

        /// <summary>
        /// 车主姓名		
        /// </summary>		
        public string fullName { get; set; }

        /// <summary>
        /// 所属ID		
        /// </summary>		
        public Guid SortId { get; set; }

        /// <summary>
        /// 树形关系图的父级路径集合		
        /// </summary>		
        public List<Guid> ParentPath { get; set; }

        /// <summary>
        /// 是否查看位置信息	
        /// </summary>		
        public bool? ViewFlag { get; set; }

        /// <summary>
        /// 账户过期		
        /// </summary>		
        public DateTime out_time { get; set; }

        /// <summary>
        /// 设备停用时间		
        /// </summary>		
        public DateTime blockdate { get; set; }

        /// <summary>
        /// SIM过期		
        /// </summary>		
        public DateTime SimOuttime { get; set; }

        /// <summary>
        /// 添加时间		
        /// </summary>		
        public DateTime AddTime { get; set; }

        /// <summary>
        /// 设备心跳消息上传时间		
        /// </summary>		
        public DateTime? HeartTime { get; set; }

        /// <summary>
        /// 纬度		
        /// </summary>		
        public double? Lat { get; set; }

        /// <summary>
        /// 经度		
        /// </summary>		
        public double? lng { get; set; }

        /// <summary>
        /// 更新时间		
        /// </summary>		
        public DateTime? UpdTime { get; set; }


        /// <summary>
        /// 车辆熄火时间		
        /// </summary>		
        public DateTime? Time1 { get; set; }

        /// <summary>
        /// 车辆ACC开启时间		
        /// </summary>		
        public DateTime? Time2 { get; set; }

        /// <summary>
        /// 终端切换ACC后第一条消息时间		
        /// </summary>		
        public DateTime? Time3 { get; set; }

        /// <summary>
        /// 存储的是ACC判断后第一条终端消息为开启，并存储为第2次开启的时间		
        /// </summary>		
        public DateTime? Time4 { get; set; }

        /// <summary>
        /// ACC处理逻辑使用到的时间字段		
        /// </summary>		
        public DateTime? Time5 { get; set; }

        /// <summary>
        /// 缓存上一次的状态（ACC）（是否处理了ACC或者车辆断电逻辑）		
        /// </summary>		
        public DateTime? Time6 { get; set; }

        /// <summary>
        /// 第三次开启过滤		
        /// </summary>		
        public DateTime? Time7 { get; set; }

        /// <summary>
        /// 当前熄火时间连续停车点超过2分钟		
        /// </summary>		
        public DateTime? Time8 { get; set; }

        /// <summary>
        /// 车辆类型关锁判断前的车辆状态（0开锁1关锁）		
        /// </summary>		
        public int Int1 { get; set; }

        /// <summary>
        /// 车辆类型开锁判断前的车辆地址状态（0开锁1关锁）		
        /// </summary>		
        public int Int2 { get; set; }

        /// <summary>
        /// ACC上报默认值		
        /// </summary>		
        public int Int3 { get; set; }

        /// <summary>
        /// ACC关闭当前，ACC开启默认值		
        /// </summary>		
        public int Int4 { get; set; }

        /// <summary>
        /// 当前ACC状态（与数据表进行比较）		
        /// </summary>		
        public int Int5 { get; set; }

        /// <summary>
        /// 车辆是大（0）或电动车（1）		
        /// </summary>		
        public int Int6 { get; set; }

        /// <summary>
        /// 车辆类型的实时状态（数据表里面存储的是前状态）		
        /// </summary>		
        public int Int7 { get; set; }

        /// <summary>
        /// 车辆上报的时间戳		
        /// </summary>		
        public int Int8 { get; set; }

        /// <summary>
        /// 一键报警		
        /// </summary>		
        public string Str1 { get; set; }

        /// <summary>
        /// 开启和关闭3.0投屏报警		
        /// </summary>		
        public string Str2 { get; set; }

        /// <summary>
        /// 布放(0)撤防(1）		
        /// </summary>		
        public string Str3 { get; set; }

        /// <summary>
        /// 存储最后上传的经纬度		
        /// </summary>		
        public string Str4 { get; set; }

        /// <summary>
        /// 防拆状态（0：非防拆状态；1：防拆状态）		
        /// </summary>		
        public string Str5 { get; set; }

        /// <summary>
        /// 车辆类型关锁判断前的车辆状态（0开锁1关锁）		
        /// </summary>		
        public string Str6 { get; set; }

        /// <summary>
        /// 车辆类型开锁判断前的车辆地址状态（0开锁1关锁）		
        /// </summary>		
        public string Str7 { get; set; }

        /// <summary>
        /// ACC关闭后，且ACC开启前，当前第一终端经纬度		
        /// </summary>		
        public string Str8 { get; set; }

        /// <summary>
        /// 扩展字段
        /// </summary>
        public Dictionary<string, string> ExtData { get; set; }

        /// <summary>
        /// 最后更新时间
        /// </summary>
        public DateTime LastTime { get; set; }
    }
}
