namespace Raldatro.LocationService.Dtos.UserInfo
{
    public class ZYLcarStatusDto
    {
        /// <summary>
        /// Only Engine_status changes a new instance's start value, to 1; the other assignments set
        /// 0, which is already the int default.
        /// </summary>
        public ZYLcarStatusDto()
        {
            Trunk_status = 0;

            Car_window_status = 0;

            Car_light_status = 0;

            Car_door_status = 0;

            Skylight_status = 0;

            // Engine_status takes 0, 1 or 2.
            Engine_status = 1;

            Defense_status = 0;
        }

        /// <summary>
        /// 连接状态 0 离线 1在线
        /// </summary>
        public int Connect_status { set; get; }

        /// <summary>
        /// 防盗机状态 状态 0 关闭 1开启
        /// </summary>
        public int Anti_theft_machine { set; get; }

        /// <summary>
        /// 布防状态 状态 0 关闭 1开启
        /// </summary>
        public int Defense_status { set; get; }

        /// <summary>
        /// 警报状态 「0」车辆在线，「1」：拖车报警，「2」未关窗，「3」车辆移动(设置了告警电话才会有)，「4」低压报警
        /// </summary>
        public int Alarm_status { set; get; }

        /// <summary>
        /// 天窗状态 1开 0 关 
        /// </summary>
        public int Skylight_status { set; get; }

        /// <summary>
        /// 车窗状态 1开  0关
        /// </summary>
        public int Car_window_status { set; get; }
        /// <summary>
        /// 车门状态 1开 0关
        /// </summary>
        public int Car_door_status { set; get; }
        /// <summary>
        /// 车灯状态  1开 0关  
        /// </summary>
        public int Car_light_status { set; get; }

        /// <summary>
        /// 后备箱状态  锁车状态  1开 0关
        /// </summary>
        public int Trunk_status { set; get; }

        /// <summary>
        /// 喇叭提示 1开 0关
        /// </summary>
        public int Horn_prompt { set; get; }

        /// <summary>
        /// 车灯提示 1开 0关
        /// </summary>
        public int Light_tips { set; get; }
        /// <summary>
        /// 遥控启动时间 1开 0关 (默认五分钟)
        /// </summary>
        public int Telecontrol_start_up_time { set; get; }
        /// <summary>
        /// 远程熄火 1开 0关 (默认开启)
        /// </summary>
        public int Remote_extinguishing { set; get; }

        /// <summary>
        /// 维修模式 整车控制指令 不用
        /// </summary>
        public int Maintenance_mode { set; get; }

        /// <summary>
        /// 远程启动 整车控制指令 不用
        /// </summary>
        public int Remote_start { set; get; }

        /// <summary>
        /// ACC状态 整车控制指令 不用
        /// </summary>
        public int ACC_status { set; get; }
        /// <summary>
        /// ACC 关的时候灯状态 1开 0关
        /// </summary>
        public int Light_in_acc_off { set; get; }
        /// <summary>
        /// 引擎状态  0 1 2
        /// </summary>
        public int Engine_status { set; get; }
        /// <summary>
        /// 车辆遥控控制权  1开 0关  （默认开启）
        /// </summary>
        public int Traffic_lock_setting { set; get; }
        /// <summary>
        /// 震动设置  1开 0关（默认关闭）
        /// </summary>
        public int Vibrator_setting { set; get; }
        /// <summary>
        /// 车辆上传  1开 0关（默认关闭）
        /// </summary>
        public int Location_upload { set; get; }
    }
}
