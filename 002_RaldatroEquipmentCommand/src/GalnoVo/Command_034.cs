/*
 * The constructor fills the command set by pairing one builder instance with each CommandTypeEnum
 * key through Add. Each builder's Create turns a ParamData into a CmdResultData holding the bytes
 * to send, a CanReply flag and, for some commands, the expected reply code 0x15 and ExtData. The
 * shown builders use two wire formats. One is text framed by Assembles.Assemble, or a global
 * command wrapped in 0x80 and 1 bytes. The other is plain ASCII "*HQ,<Macid>,...#" text with no
 * reply expected. Builders keep no fields, so one instance can serve every call.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.GalnoVo.Cmd;
using Raldatro.EquipmentCommand.GalnoVo.LM710;
using Raldatro.EquipmentCommand.GalnoVo.ZhengTang;

namespace Raldatro.EquipmentCommand.GalnoVo
{
    /// <summary>
    /// Command set for the older GalnoVo protocol. It maps each CommandTypeEnum value to the builder
    /// that formats that command. Builders come from three namespaces: Cmd, LM710 and ZhengTang.
    /// Several builders choose a different wire format per device model, which they read from the
    /// "MacName" extended parameter.
    /// </summary>
    internal class Command_034 : CommandAbstract
    {
        /// <summary>
        /// Fixed value with no dependence on instance state; every Command_034 reports GalnoVoOld.
        /// </summary>
        public override MacTypeEnum MacType { get { return MacTypeEnum.GalnoVoOld; } }

        /// <summary>
        /// The enum value passed to Add is the lookup key, not the class name: MANOPEMOD is
        /// registered under CommandTypeEnum.MANUAL. A new command needs both a builder instance and
        /// its enum key added here.
        /// </summary>
        public Command_034()
        {
            //设备开机
            Add(new APP_SWITCH_ON(), CommandTypeEnum.APP_SWITCH_ON);
            //设备关机
            Add(new APP_SWITCH_OFF(), CommandTypeEnum.APP_SWITCH_OFF);
            //定位设备天数
            Add(new ONOFFNEW(), CommandTypeEnum.ONOFFNEW);
            //解除报警程序
            Add(new REMOVEALARM(), CommandTypeEnum.REMOVEALARM);
            //SOS声音设定
            Add(new SOSSEL(), CommandTypeEnum.SOSSEL);
            //拆卸报警声音选择设定
            Add(new SODALMSET(), CommandTypeEnum.SODALMSET);
            //设备超级省电指令
            Add(new SUPERPOWER(), CommandTypeEnum.SUPERPOWER);
            //碰撞报警
            Add(new COLLIDE(), CommandTypeEnum.COLLIDE);
            //ACC状态无移动超速报警
            Add(new SPEEDCHECK(), CommandTypeEnum.SPEEDCHECK);
            //漂移报警
            Add(new SWERVE(), CommandTypeEnum.SWERVE);
            //侧翻报警
            Add(new TURNOVER(), CommandTypeEnum.TURNOVER);
            //设置断电报警及欠压报警
            Add(new PWRLIMIT(), CommandTypeEnum.PWRLIMIT);
            //拆卸报警
            Add(new SODALM(), CommandTypeEnum.SODALM);
            //断油电报警
            Add(new RMV(), CommandTypeEnum.RMV);
            //当日欠费报警
            Add(new LOWPOWERALARMNEW(), CommandTypeEnum.LOWPOWERALARMNEW);
            //查询版本命令
            Add(new GETVERSION(), CommandTypeEnum.GETVERSION);
            //震动设置
            Add(new SHOCKSET(), CommandTypeEnum.SHOCKSET);
            //回家模式
            Add(new FINDCAR(), CommandTypeEnum.FINDCAR);
            //获取ICCID
            Add(new GETICCID(), CommandTypeEnum.GETICCID);
            //证唐主动更改IP
            Add(new CHANGEIP(), CommandTypeEnum.CHANGEIP);
            //闹铃设定
            Add(new ALARMCLOCKSET(), CommandTypeEnum.ALARMCLOCKSET);
            //设置与查看当日欠费次数与开机次数
            Add(new REC_CON(), CommandTypeEnum.REC_CON);
            //单次请求当前GPS数据
            Add(new POSQUERY(), CommandTypeEnum.POSQUERY);
            //低电报警设置
            Add(new LOWPOWERALARM(), CommandTypeEnum.LOWPOWERALARM);
            //终端单次采集所有位置相关信息命令
            Add(new POSALLNOW(), CommandTypeEnum.POSALLNOW);
            //超静省模式
            Add(new CUTEPOWMODENEW(), CommandTypeEnum.CUTEPOWMODENEW);
            //卫星运动模式
            Add(new MOTIONPATTERN(), CommandTypeEnum.MOTIONPATTERN);
            //GPS相关设置
            Add(new GPSSET(), CommandTypeEnum.GPSSET);
            //定时汇报GPRS上传时间间隔
            Add(new TIMERWGM(), CommandTypeEnum.TIMERWGM);
            //简易定时采集上传
            Add(new AUTOREC(), CommandTypeEnum.AUTOREC);
            //震动、超速、断电、低电启动录音
            Add(new VIBR(), CommandTypeEnum.VIBR);
            //定位设备天数
            Add(new GPSOFF(), CommandTypeEnum.GPSOFF);
            //定位设备天数
            Add(new GPSON(), CommandTypeEnum.GPSON);
            //采集当次GPS定位数据
            Add(new NOWUAL(), CommandTypeEnum.NOWUAL);
            //手动录音
            Add(new MANOPEMOD(), CommandTypeEnum.MANUAL);
            //定时采样定时上传数据
            Add(new REC(), CommandTypeEnum.REC);
            //开启/关闭LBS
            Add(new LBSON(), CommandTypeEnum.LBSON);
            //白名单设置
            Add(new WHITELIST(), CommandTypeEnum.WHITELIST);
            //SIM卡防拔报警
            Add(new SIMALM(), CommandTypeEnum.SIMALM);
            //远程关机
            Add(new SHOUTDOWN(), CommandTypeEnum.SHOUTDOWN);
            //监听指令
            Add(new CALLTHEROLL(), CommandTypeEnum.CALLTHEROLL);
            //设定拨打中心号码
            Add(new SETCALL(), CommandTypeEnum.SETCALL);
            //获取SIM卡的联系方式
            Add(new GETSIMNOW(), CommandTypeEnum.GETSIMNOW);
            //设备单次上传WIFI信息
            Add(new POSWIFINOW(), CommandTypeEnum.POSWIFINOW);
            //设备SOS报警开关设置
            Add(new SOSALM(), CommandTypeEnum.SOSALM);
            //设备省电模式
            Add(new CUTEPOWMODE(), CommandTypeEnum.CUTEPOWMODE);
            //低功耗控制指令
            Add(new CUTEMODE(), CommandTypeEnum.CUTEMODE);
            //工作模式
            Add(new TIMINGMODE(), CommandTypeEnum.TIMINGMODE);
            //定时控制模式
            Add(new POSITIONINGSWITCH(), CommandTypeEnum.POSITIONINGSWITCH);
            //紧急求助指令
            Add(new URGENT(), CommandTypeEnum.URGENT);
            //防丢模式指令
            Add(new ANTI_FINDING_MODE(), CommandTypeEnum.ANTI_FINDING_MODE);
            //开启躺下检测
            Add(new EQUIPMENTON(), CommandTypeEnum.EQUIPMENTON);
            //关闭躺下检测
            Add(new EQUIPMENTOFF(), CommandTypeEnum.EQUIPMENTOFF);
            //测试合成音
            Add(new ENDTAPE(), CommandTypeEnum.ENDTAPE);
            //播放合成
            Add(new BEGINTAPE(), CommandTypeEnum.BEGINTAPE);
            //LM710设备LED指示灯开关设置
            Add(new LIGHT(), CommandTypeEnum.LIGHT);
            //LM710设备定时开关机工作次数
            Add(new ONCEADAY(), CommandTypeEnum.ONCEADAY);
            //LM710设备振动报警模式
            Add(new VIBRATIONALARM(), CommandTypeEnum.VIBRATIONALARM);
            //LM710设备省电模式
            Add(new POWERSAVINGMODENEW(), CommandTypeEnum.POWERSAVINGMODENEW);
            //工作模式
            Add(new FASTONLINE(), CommandTypeEnum.FASTONLINE);
            //LM710设置定时指令
            Add(new TIMERNEW(), CommandTypeEnum.TIMERNEW);
            //LM710设置白名单指令
            Add(new SETIMPORTANTNUMBER(), CommandTypeEnum.SETIMPORTANTNUMBER);
            //应答拨打
            Add(new PHONETAP(), CommandTypeEnum.PHONETAP);
            //新LM710重启命令
            Add(new RESETNEW(), CommandTypeEnum.RESETNEW);
            //设备锁车报警以及解锁报警的开关
            Add(new STATUSQU(), CommandTypeEnum.STATUSQU);
            //自锁解锁指令
            Add(new UNLOCKCAR(), CommandTypeEnum.UNLOCKCAR);
            //远程断/恢复电路
            Add(new LOCKCAR(), CommandTypeEnum.LOCKCAR);
            //低电断电
            Add(new VOC(), CommandTypeEnum.VOC);
            //定位设备天数(打开/关闭)
            Add(new ONOFF(), CommandTypeEnum.ONOFF);
            //終端參數配置指令
            Add(new LOCMODE(), CommandTypeEnum.LOCMODE);
            //自适应模式
            Add(new AUTO_LOCMODE(), CommandTypeEnum.AUTO_LOCMODE);
            //欠费拨打电话开关
            Add(new TAPE(), CommandTypeEnum.TAPE);
            //获取设备电话号码
            Add(new WHERE(), CommandTypeEnum.WHERE);
            //远程断电
            Add(new OPENRELAY(), CommandTypeEnum.OPENRELAY);
            //远程断油
            Add(new CLOSERELAY(), CommandTypeEnum.CLOSERELAY);
            //重启指令
            Add(new RESET(), CommandTypeEnum.RESET);
            //查询主电压及电池电压
            Add(new GETHWSTATUS(), CommandTypeEnum.GETHWSTATUS);
            //摩托车设置，修改产品ID为 GM110, 支持震动、断电、低电 SOS及 拆卸报警，不支摇车控 震动、位置 上传定位，反馈车载电, 备电量.收到亮灯，关闭
            Add(new OBDSG(), CommandTypeEnum.OBDSG);
            //请求立即上传定位数据指令
            Add(new OBDTIMING(), CommandTypeEnum.OBDTIMING);
            //获取终端SIM号码指令
            Add(new GETSIM(), CommandTypeEnum.GETSIM);
            //设置报警冷却时间
            Add(new SETALARMCOOLTIME(), CommandTypeEnum.SETALARMCOOLTIME);
            //设定中心号码
            Add(new CENTER(), CommandTypeEnum.CENTER);
            //删除中心号码
            Add(new CENTERDEL(), CommandTypeEnum.CENTERDEL);
            //设定SOS号码
            Add(new SOSADD(), CommandTypeEnum.SOSADD);
            //删除SOS号码
            Add(new SOSDEL(), CommandTypeEnum.SOSDEL);
            //终端参数配置指令-修改终端状态信息定位）
            Add(new STATUS(), CommandTypeEnum.STATUS);
            //设置定位间隔
            Add(new TIMER(), CommandTypeEnum.TIMER);
            //设置服务器IP和端口号
            Add(new URL(), CommandTypeEnum.URL);
            //设置震动报警灵敏度
            Add(new PARAM(), CommandTypeEnum.PARAM);
            //检查终端网络情况
            Add(new VIBRATION(), CommandTypeEnum.VIBRATION);
            //简易定位请求指令
            Add(new FEE(), CommandTypeEnum.FEE);
            //设置定位报文中是否携带附加信息
            Add(new MESSAGETOUC(), CommandTypeEnum.MESSAGETOUC);
            //设备报警开关记录
            Add(new MODESWITCH(), CommandTypeEnum.MODESWITCH);
            //设备ACC定位数据连续上传
            Add(new CONTINUITYWORK(), CommandTypeEnum.CONTINUITYWORK);
            //设备连续位置上传
            Add(new REGULARLYWORK(), CommandTypeEnum.REGULARLYWORK);
            //定时定距上传
            Add(new RUNANDSTOPUPINTERVAL(), CommandTypeEnum.RUNANDSTOPUPINTERVAL);
            //远程恢复电路
            Add(new CLOSERELAYNEW(), CommandTypeEnum.CLOSERELAYNEW);
            //远程断开电路
            Add(new OPENRELAYNEW(), CommandTypeEnum.OPENRELAYNEW);
            //设置震动报警
            Add(new VIBRATIONNEW(), CommandTypeEnum.VIBRATIONNEW);
            //恢复出厂设置 
            Add(new FACTORY(), CommandTypeEnum.FACTORY);
            //设定参数与重启
            Add(new RESTART(), CommandTypeEnum.RESTART);
            //关闭转向侧翻报警
            Add(new SAFEOFF(), CommandTypeEnum.SAFEOFF);
            //开启转向侧翻报警
            Add(new SAFEON(), CommandTypeEnum.SAFEON);
            //关断断电欠压报警
            Add(new CLOSALARM(), CommandTypeEnum.CLOSALARM);
            //开启断电欠压报警
            Add(new SENDS(), CommandTypeEnum.SENDS);
            //获取卫星定位信号
            Add(new STARTSATELLITE(), CommandTypeEnum.STARTSATELLITE);
            //震动灵敏度设置
            Add(new SETSENSITIVITY(), CommandTypeEnum.SETSENSITIVITY);
            //继电器常闭
            Add(new RELAYHFYD(), CommandTypeEnum.RELAYHFYD);
            //继电器常开 
            Add(new RELAYDYD(), CommandTypeEnum.RELAYDYD);
            //非沉睡定位时间间隔
            Add(new SFON(), CommandTypeEnum.SFON);
            //沉睡定位时间间隔
            Add(new CFOFF(), CommandTypeEnum.CFOFF);
            //设点状态下不上传也不检测闹铃
            Add(new WORKMODE_0_0(), CommandTypeEnum.WORKMODE_0_0);
            //沉睡状态下静止不上传但检测闹铃
            Add(new WORKMODE_1_0(), CommandTypeEnum.WORKMODE_1_0);
            //沉睡状态下上传定位信号
            Add(new WORKMODE_2_0(), CommandTypeEnum.WORKMODE_2_0);
            //SIM卡防拔报警
            Add(new SENALM(), CommandTypeEnum.SENALM);
            //运动状态按照指定时间间隔定时上传
            Add(new MOVING(), CommandTypeEnum.MOVING);
            //低耗电模式，切断定位功能
            Add(new CUTWORKING(), CommandTypeEnum.CUTWORKING);
            //等待模式
            Add(new LONGSTANDBYMODE(), CommandTypeEnum.LONGSTANDBYMODE);
            //省电模式
            Add(new POWERSAVINGMODE(), CommandTypeEnum.POWERSAVINGMODE);
            //更改寻车模式时间
            Add(new TRACKING_FINDCAR(), CommandTypeEnum.TRACKING_FINDCAR);
            //震动警报器设置
            Add(new ALA_TYPE_SWITCH(), CommandTypeEnum.ALA_TYPE_SWITCH);
        }
    }
}
