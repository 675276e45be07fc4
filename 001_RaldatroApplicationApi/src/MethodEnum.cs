/*
 * Defines one enum of 820 named constants and nothing else. No member is given an explicit value,
 * so each one's integer is its position counted from zero in declaration order. The regions and
 * XML summaries group and describe members for readers and tools but never change that count. The
 * only import, System, supplies the ObsoleteAttribute that marks one member. Because position
 * alone fixes each value, inserting, removing or reordering a member shifts the value of every
 * member below it. Appending after the last member leaves all existing values as they are.
 */
using System;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// With no base type written, the underlying type is int. There is no Flags attribute, so the
    /// values are plain consecutive positions, not bits. OR-ing two members yields a number that
    /// usually belongs to a third: CementTransportList (1) | ImportEquipmentExcel (2) gives 3,
    /// which is KBcustomerInfoGet. Casting an int outside 0 to 819 to this type does not throw. It
    /// produces an unnamed value that Enum.IsDefined reports as false and ToString prints as bare
    /// digits.
    /// </summary>
    public enum MethodEnum
    {
        /// <summary>
        /// As the first unassigned member this is 0. That is also the value of default(MethodEnum)
        /// and of any field of this type that was never set. So an uninitialised variable reads as
        /// CementTransSingle, and nothing here stands for "no method".
        /// </summary>
        CementTransSingle,
        CementTransportList,
        ImportEquipmentExcel,
        /// <summary>
        /// Counting from the top, the first five members take 0 to 4, so KBcustomerInfoGet is 3 and
        /// KBvehicleInfoGet is 4. KBConditionInfoGet below, despite its summary block, simply takes
        /// the next number, 5.
        /// </summary>
        KBcustomerInfoGet,
        KBvehicleInfoGet,

        /// <summary>
        /// 查询KBplatformCondition
        /// </summary>
        KBConditionInfoGet,

        /// <summary>
        /// XML summaries between members are documentation only and never consume a value.
        /// KBConditionInfoGet is 5, so this member is 6, and the unbroken run down to
        /// GetShareLocation ends at 17.
        /// </summary>
        KBplatformInfoSet,
        KBplatformInfoGet,
        KBcustomerInfoAdd,
        KBcustomerInfoEdit,
        KBcustomerInfoSingle,
        KBcustomerInfoList,
        KBcustomerInfoDelete,
        SetGpsMilesge,
        GetLocation,
        AddingEquipment,
        SetShareLocation,
        GetShareLocation,

        /// <summary>
        /// LeaveTheFactoryRecord is 18 and ValidationVehicleInfo is 19. The #region lines that
        /// follow are preprocessor directives that only fold source in editors. The eight App level
        /// members inside the next region therefore continue the count at 20 through 27.
        /// </summary>
        LeaveTheFactoryRecord,
        /// <summary>
        /// 验证是否允许操作（APP5.0.0-开始）
        /// </summary>
        ValidationVehicleInfo,

        #region APP 等级身份扩展(开始)

        /// <summary>
        /// 获取
        /// </summary>
        AppLevelExtendGet,

        /// <summary>
        /// 删除
        /// </summary>
        AppLevelExtendDelete,

        /// <summary>
        /// 添加
        /// </summary>
        AppLevelExtendAdd,

        /// <summary>
        /// 绑定公司
        /// </summary>
        AppLeveSetForAccount,

        /// <summary>
        /// 解绑公司
        /// </summary>
        AppLeveClearForAccount,

        /// <summary>
        /// 等级身份扩展编辑
        /// </summary>
        AppLevelEdit,

        /// <summary>
        /// APP等级身份列表
        /// </summary>
        AppLevelList,
        /// <summary>
        /// APP等级身份扩展信息
        /// </summary>
        AppLevelInfo,
        #endregion

        #region 实时报警分布
        /// <summary>
        /// 实时执法状态查询
        /// </summary>
        BMSrealTimeState,
        #endregion

        #region 滞迟设置
        /// <summary>
        /// 查询延迟数据
        /// </summary>
        SetVehicleDelayHY,
        #endregion

        /// <summary>
        /// 清除命令列表
        /// </summary>
        ClearCmdList,

        #region 开关柜安全告知列表
        /// <summary>
        /// 编辑或新增开关柜安全告知
        /// </summary>
        SwitchgearRemindEdit,
        #endregion

        #region Obd扩展
        /// <summary>
        /// Obd最新汽车状态
        /// </summary>
        OBDLatestCarCondition,
        #endregion

        /// <summary>
        /// SetMacidSkin works out to 33. Trace: 0 to 19 for everything above the App level region,
        /// then 20 to 27 for its eight members. After that come BMSrealTimeState 28,
        /// SetVehicleDelayHY 29, ClearCmdList 30, SwitchgearRemindEdit 31 and OBDLatestCarCondition
        /// 32. Each of those single-member regions still adds exactly one to the count.
        /// </summary>
        SetMacidSkin,

        #region APP告警查询(开始)
        /// <summary>
        /// APP获取小区安防告警列表
        /// </summary>
        AppGetResidentAlarm,
        /// <summary>
        /// APP获取电表报警记录信息
        /// </summary>
        AppGetSubmachineAlarm,
        /// <summary>
        /// APP获取抵押点火列表
        /// </summary>
        AppGetMortgagePointRecord,
        #endregion

        #region 保险信息
        /// <summary>
        /// 保单手动登记
        /// </summary>
        VehiclePolicyManual,
        /// <summary>
        /// 完善保单
        /// </summary>
        VehiclePolicyPerfect,
        /// <summary>
        /// 编辑完善完整保单
        /// </summary>
        VehiclePolicyEditMax,
        /// <summary>
        /// 手机号报险完善或者编辑保单
        /// </summary>
        ModifyNotifyNumberMax,

        #endregion

        #region 查询机主与盗警号码关系
        /// <summary>
        /// 查询机主与盗警号码关系
        /// </summary>
        GetAlarmTimesForMacids,
        /// <summary>
        /// 设置机主与盗警号码关系
        /// </summary>
        SetAlarmTimesForMacid,
        #endregion

        #region 保险信息
        /// <summary>
        /// 保单列表
        /// </summary>
        VehiclePolicyTTList,
        /// <summary>
        /// 下载保单照片
        /// </summary>
        DownloadPolicyPhoto,
        /// <summary>
        /// 完善保单
        /// </summary>
        VehiclePolicyEdit,
        /// <summary>
        /// 保单发起
        /// </summary>
        VehiclePolicyInitiate,
        /// <summary>
        /// 上传照片
        /// </summary>
        VehiclePolicyUploadPhoto,
        /// <summary>
        /// 下载照片
        /// </summary>
        VehiclePolicyDownloadPhoto,
        /// <summary>
        /// 保单挑选 （APP4.0需求）
        /// </summary>
        VehiclePolicyChoice,
        #endregion

        #region 机械设备借贷信息 (2016-10-26新增)

        /// <summary>
        /// 设置机械设备借贷信息(APP4.7.0)
        /// </summary>
        MachineLoanInfoSet,

        /// <summary>
        /// 获取机械设备借贷信息(APP4.7.0)
        /// </summary>
        MachineLoanInfoGet,

        /// <summary>
        /// 获取机械设备文件列表(APP4.7.0)
        /// </summary>
        MachineFileListGet,

        /// <summary>
        /// 设置机械设备信息(APP4.7.0)
        /// </summary>
        MachineInfoSet,
        /// <summary>
        /// 获取机械设备信息(APP4.7.0)
        /// </summary>
        MachineInfoGet,
        /// <summary>
        /// 设置机械设备保险信息(APP4.7.0)
        /// </summary>
        MachineSecureInfoSet,
        /// <summary>
        /// 获取机械设备保险信息(APP4.7.0)
        /// </summary>
        MachineSecureInfoGet,

        /// <summary>
        /// 设置机械设备牌照信息(APP4.7.0)
        /// </summary>
        MachineLicenseInfoSet,
        /// <summary>
        /// 获取机械设备牌照信息(APP4.7.0)
        /// </summary>
        MachineLicenseInfoGet,

        #endregion (2016-10-26新增)

        #region 朝九晚五授权(开始)
        /// <summary>
        /// 取消授权
        /// </summary>
        CancelAuthorize,
        /// <summary>
        /// 获取授权列表
        /// </summary>
        GetAuthorizeList,
        /// <summary>
        /// 添加新的授权
        /// </summary>
        AddNewAuthorize,
        #endregion
        /// <summary>
        /// ACCMileage is 62. From SetMacidSkin at 33, add three App alarm members, four insurance
        /// members, two alarm-number members, seven policy members, nine machine members and three
        /// authorisation members. That reaches AddNewAuthorize at 61. The trailing // text after
        /// the comma is an ordinary comment, not an XML summary, so documentation tools do not
        /// attach it to the member.
        /// </summary>
        ACCMileage,//消缺ACC里程统计
        /// <summary>
        /// FuzzySearchForapp is 63. The AlarmSound region after it starts at 64, and the circular
        /// fence region covers 66 to 69.
        /// </summary>
        FuzzySearchForapp,//模糊搜索车牌号，不支持macid
        #region APP告警声音
        /// <summary>
        /// 获取提示音开关状态
        /// </summary>
        AlarmSoundGetState,
        /// <summary>
        /// 提示音开关设置
        /// </summary>
        AlarmSoundSwitchSetting,
        #endregion

        #region ITracker圆形围栏
        /// <summary>
        /// 圆形围栏修改
        /// </summary>
        CircularFenceModify,
        /// <summary>
        /// 圆形围栏保存
        /// </summary>
        CircularFenceSave,
        /// <summary>
        /// 圆形围栏删除
        /// </summary>
        CircularFenceDelete,
        /// <summary>
        /// 圆形围栏列表
        /// </summary>
        CircularFenceGetList,
        #endregion

        #region 设备扩展类型(开始)
        /// <summary>
        /// 删除
        /// </summary>
        DeleteDeviceTypeExtend,
        /// <summary>
        /// 添加
        /// </summary>
        AddDeviceTypeExtend,
        /// <summary>
        /// 列表查询
        /// </summary>
        GetDeviceTypeExtend,
        /// <summary>
        /// 设备扩展类型(结束)
        /// </summary>
        #endregion
        #region 多功能机登录
        /// <summary>
        /// 多功能机登录
        /// </summary>
        MultiTerminalLogon,
        #endregion

        #region MAX设备管理
        /// <summary>
        /// 批量删除Max360设备信息
        /// </summary>
        batchDeleteProductMax,

        /// <summary>
        /// 根据macid或imei搜索
        /// </summary>
        searchMACSMax,

        /// <summary>
        /// 获取视频历史数据列表
        /// </summary>
        GetVoiceHistoryMax,

        /// <summary>
        /// 下载历史视频文件(FTP-https方式)
        /// </summary>
        DownVoiceFile,

        /// <summary>
        /// 用户登录记录
        /// </summary>
        RunIndexWechatMax,
        #endregion

        #region 指令，操作完成回调
        /// <summary>
        /// 设置回调
        /// </summary>
        SendCommandsSpecial,
        #endregion

        #region 报警提示音停止
        /// <summary>
        /// 清除报警标识
        /// </summary>
        CleAlarmSignAll,
        /// <summary>
        /// 获取设备报警标识数量
        /// </summary>
        GetAlarmSignNum,
        #endregion
        #region 双向绑定登录
        /// <summary>
        /// 双向绑定登录
        /// </summary>
        WeChatTwoBindingLoginMax,
        //获取历史视频 和图片
        GetVoiceHistory,
        /// <summary>
        /// DeleteSingleVoice is 84: WeChatTwoBindingLoginMax is 82 and GetVoiceHistory is 83. The
        /// same 双向绑定登录 region title appears again further down around WeChatTwoBindingLogin (95).
        /// Repeating a region name is allowed; it neither merges the two groups nor moves their
        /// members.
        /// </summary>
        DeleteSingleVoice,//删除单个视频文件
        #endregion
        #region 批量滞迟操作
        /// <summary>
        /// 批量滞迟操作
        /// </summary>
        BatchUserDelay,
        #endregion
        /// <summary>
        /// 设置久静不动
        /// </summary>
        SetUncontact,
        #region 设置LBS模式切换
        /// <summary>
        /// 根据mac列表查询当前位置
        /// </summary>
        SetLbsLocation,
        #endregion

        #region 设置Wifi定位
        /// <summary>
        /// 设置设备处于Wifi定位
        /// </summary>
        SetWifiLocation,
        #endregion

        #region 风险防控
        /// <summary>
        /// 告警明细列表
        /// </summary>
        RISKlarmList,
        /// <summary>
        /// 告警类型占比
        /// </summary>
        RISKalarmType,
        /// <summary>
        /// 告警设备分布
        /// </summary>
        RISKalarmEquipment,
        /// <summary>
        /// 城市设备分布
        /// </summary>
        RISKcityDistribution,
        #endregion

        #region 根据macid查询设备是否可寻找
        /// <summary>
        /// 设备可寻找
        /// </summary>
        DeviceCanBeFind,
        #endregion

        #region 实时写命令的集体批量
        /// <summary>
        /// 根据macs和时间戳获取缓存位置信息
        /// </summary>
        GetGpsInfoByMacsUtc,
        #endregion
        #region 双向绑定登录
        /// <summary>
        /// 微信双向绑定登录
        /// </summary>
        WeChatTwoBindingLogin,
        #endregion
        /// <summary>
        /// 获取新申请用户推送配置
        /// </summary>
        DataPushServiceGet,
        /// <summary>
        /// 修改新申请用户推送配置
        /// </summary>
        DataPushServiceSet,

        /// <summary>
        /// GetAlarmShow is 98 and SaveAlarmShow is 99, after the two data push members at 96 and
        /// 97. The route line region that follows therefore begins at 100 with
        /// GRouteLineReportList.
        /// </summary>
        GetAlarmShow,//获取告警展示配置
        SaveAlarmShow,//保存告警展示配置
        #region 轨迹线报表
        /// <summary>
        /// 轨迹线报表
        /// </summary>
        GRouteLineReportList,

        /// <summary>
        /// 解除线
        /// </summary>
        GRouteLineUnbind,

        /// <summary>
        /// 新增、编辑轨迹线路
        /// </summary>
        GRouteLineSet,

        /// <summary>
        /// 线路信息单条
        /// </summary>
        GRouteLineGetSingle,

        /// <summary>
        /// 线路列表
        /// </summary>
        GRouteLineGetList,


        /// <summary>
        /// 删除
        /// </summary>
        GRouteLineDelete,

        /// <summary>
        /// 绑定线路
        /// </summary>
        GRouteLineBinding,
        #endregion


        /// <summary>
        /// YueXiangSimQuery is 107, because the seven route line members occupy 100 to 106. The
        /// blank lines around it have no effect on numbering.
        /// </summary>
        YueXiangSimQuery,//月享卡流量


        #region 超速轨迹
        /// <summary>
        /// 超速轨迹
        /// </summary>
        GetOverspeedTrajectoryList,
        #endregion

        #region 低电量SOC、电池电压
        /// <summary>
        /// 删除
        /// </summary>
        DeleteBetteryVConfig,
        /// <summary>
        /// 添加
        /// </summary>
        AddBetteryVConfig,
        /// <summary>
        /// 列表查询
        /// </summary>
        GetBetteryVConfig,
        #endregion
        #region 信号弱
        /// <summary>
        /// 删除
        /// </summary>
        DeleteGsmLevelConfig,
        /// <summary>
        /// 添加
        /// </summary>
        AddGsmLevelConfig,
        /// <summary>
        /// 信号弱
        /// </summary>
        GetGsmLevelConfig,
        #endregion
        /// <summary>
        /// 视视通视频列表
        /// </summary>
        GetMultimediaRecords,

        /// <summary>
        ///  通过车架号获取车辆照片和文件列表
        /// </summary>
        VioGetVehicleFiles,

        #region 续费查询
        /// <summary>
        /// 续费查询
        /// </summary>
        Brand4ExpirationQuery,
        #endregion

        #region 查询或设置服务器信息
        /// <summary>
        /// 查询服务器信息
        /// </summary>
        Brand4GetServerInfo,
        /// <summary>
        /// 设置服务器信息
        /// </summary>
        Brand4SetServerInfo,
        #endregion

        #region 查询或设置车主信息
        /// <summary>
        /// 查询车主信息
        /// </summary>
        Brand4GetOwnerInfo,
        /// <summary>
        /// 设置车主信息
        /// </summary>
        Brand4SetOwnerInfo,
        #endregion

        #region 车辆上牌
        /// <summary>
        /// 车辆上牌
        /// </summary>
        Brand4ActivateVehicleFiles,
        #endregion

        #region 查询或设置车辆信息
        /// <summary>
        /// 设置车辆资料
        /// </summary>
        Brand4SetVehicleInfo,
        /// <summary>
        /// 查询车辆信息
        /// </summary>
        Brand4GetVehicleInfo,
        #endregion

        #region 日常检测单
        /// <summary>
        /// 日常检测单列表
        /// </summary>
        Brand4DailyDetailed,
        /// <summary>
        /// 日常检测数量
        /// </summary>
        Brand4GetDailyCount,
        /// <summary>
        /// 添加或编辑日常检测单
        /// </summary>
        Brand4AddDailyRecord,
        #endregion

        #region 找回密码
        /// <summary>
        ///LDW 查询用户设置的密保问题
        /// </summary>
        LDWGetSecuritySettings,

        //LDW 设置用户的密保问题
        LDWSetTheSecurityQuestion,

        //LDW 获取用户设置的回执单号
        LDWGetReceiptNumber,

        //LDW 通过回执单号设置新密码
        LDWSetNewPassword,
        #endregion

        /// <summary>
        /// GetAdvancedFunctionInfo is 132, following the four LDW members at 128 to 131. From here
        /// down to GetGpsUserStopList every member sits on its own line with no summary or region
        /// between. The values rise by one per member from 132 to 556, with no gaps.
        /// </summary>
        GetAdvancedFunctionInfo,
        SetWifiAndLbsSwitch,
        SetOfflineAlarmSwitch,
        SetResidentTimeout,
        DeleteResident,
        AddResident,
        AddMachine,
        DeleteMachine,
        RegisterNewLx,
        DeletePledge,
        SaveTwoPoints,
        CLBregisterSH,
        CarConditionReport,
        GetOwnerFile,
        ModifyoOwnerFile,
        UpdateSingleQRcodeType,
        GetSingleQRcodeType,
        GetQRcodeTypeNames,
        AddQRcodeType,
        GetQRcodeTypeList,
        GetBeforeParam,
        DispenseQRCodeSingle,
        GetRecentlyInfo,
        GetQRCodeADpic,
        SetQRCodeAdvertise,
        SetAutograph,
        GetAutograph,
        GetAssistInfo,
        PromotedBusiness,
        QueryQRCodeInfo,
        SetVehicleInfoJRH,
        GetVehicleInfoJRH,
        getUserAndGPSInfoUtc,
        HandleAlarmByIdAndPtime,
        DeleteChangeCars,
        DeleteChangeCarsProcessLoggings,
        DeleteAlarmClassifyV3,
        AlarmIndex,
        alarmOperation,
        alarmSum,
        getAlarmCount,
        setAlarmClassify,
        GetAlarmBySortId,
        AddDriverInfo,
        AddWorkType,
        EndWork,
        GetWorkType,
        LoginByEmployeeID,
        StartWork,
        GetBraceletInfo,
        ModifyBraceletInfo,
        GeyEquipmentWorkLog,
        SetGpsUserSpeedLimit,
        ModifyUserInfo,
        GetAlarmListITracker,
        DeleteInsurancesProcessLoggings,
        UnbundlingMacid,
        SetRingDown,
        SendLocationCmd,
        RemoveWhiteList,
        RemoveQuietPeriod,
        RemoveBaby,
        PostMultimedia,
        ModifyWhiteList,
        SetUserSortAlarmSwitch,
        GetUserSortAlarmSwitch,
        GetGpsUserByMacId,
        GetGpsUserDefence,
        SetGpsUserDefence,
        DisplacementAlarmVehicleList,
        GetHomeQuery,
        OffLineVehicleList,
        PowerOffAlarmVehicleList,
        StationaryVehicleList,
        GetServiceOnlineLogs,
        LoginOut,
        GetCustomTreeById,
        GetPictureList,
        SetGpsUserFullNameAndPlateNumber,
        GetAlarmList,
        getAPPconfgV3,
        /// <summary>
        /// getInfoList is 213, while GetInfoList further down is 503. The two names differ only in
        /// the case of the first letter. Enum.Parse and Enum.TryParse compare case-sensitively by
        /// default and resolve each name to its own value. A lookup made with ignoreCase set to
        /// true cannot tell such a pair apart.
        /// </summary>
        getInfoList,
        serviceProviders,
        modifyUserTel,
        modifyUserSim,
        modifyUserPwd,
        modifyUserPlatenumber,
        modifyUserAdminTel2,
        modifyUserAdminTel1,
        GetUserNameTel,
        getUserAndGpsInfoByIDsUtcNew,
        getHistoryMByMUtcNew,
        getDeviceListByCustomId,
        getDeviceList,
        getCurrentDefault,
        modifyUser4snextMantanceDate,
        modifyUser4sInsuranceDate,
        modifyUser4sAnnualAuditDate,
        modifyGpsUser4SMantanceInfo,
        GetGpsUser4SInfo,
        GetServiceCall,
        GetMaintainCall,
        GetInsuranceCall,
        GetExchangeCarCall,
        GetCurCodeElectric,
        ChargeableBatteryElectric,
        CarSpeedLimitElectric,
        AirConditionerSwitchElectric,
        AccidentRescue,
        SaveServicePhone,
        StayDetail,
        RunIndex,
        OutSpeedDetail,
        report,
        TemperatureStatistics,
        UploadPictures,
        SavePictureAdvertisement,
        DeletePictureAdvertisements,
        SaveNotesOnline,
        GetNotesOnline,
        DeleteNotesOnlines,
        DeleteNotesOnlineRecords,
        GetVideoList,
        DeleteVideo,
        DeletePicture,
        SaveVisitMaintenance,
        SaveMaintenance,
        DeleteVisitMaintenances,
        DeleteVisitMaintenanceProcessLoggings,
        DeleteMaintenances,
        DeleteMaintenanceProcessLoggings,
        ModifyProfile,
        GetProfile,
        SaveInsuranceBookingOnline,
        DeleteInsurances,
        ValidateMacid,
        ModifyQuietPeriod,
        ModifyBabyInfo,
        ModifyBabyHead,
        GetWhiteList,
        /// <summary>
        /// GetUserInfo is 272; its lower-case twin getUserInfo further down is 610. Only a
        /// case-sensitive name lookup separates them.
        /// </summary>
        GetUserInfo,
        GetQuietTimeList,
        GetBabyPicAndName,
        GetBabyList,
        GetBabyInfo,
        GetAlarmListGAB,
        BindingMacid,
        AddWhiteList,
        AddQuietPeriod,
        AddBaby,
        AddFamilyNumber,
        GetFamilyNumbleList,
        ModifyFamilyNumber,
        RemoveFamilyNumber,
        AddFamilyNumberByMacid,
        GetFamilyNumberListByMacid,
        RemoveFamilyNumberListByMacidAndId,
        GetAlarmSwitch,
        SetAlarmSwitch,
        StopThisAlarmSound,
        GetGuardianTel,
        SetGuardianTel,
        CancelSOSWarn,
        CancelSOSWarnByMacid,
        GetPetFenceRange,
        SetPetFenceRange,
        GetFenceRangeV3,
        GetFenceRange,
        getStrokeV3_extend,
        getStrokeV3,
        UpDateTemplate,
        /// <summary>
        /// SaveTemplate is 303. The lower-case saveTemplate further down is 422, and it is a
        /// different constant with a different value.
        /// </summary>
        SaveTemplate,
        GetTemplateInfo,
        DeleteTemplates,
        SaveChangeCar,
        GetCommandResults,
        getOnlineGpsInfoByIDUtc,
        GetAppHomeTopElectricList,
        SaveAnnualBookingOnline,
        DeleteAnnualBookings,
        getCarHardWare,
        getCurrentLoginObj,
        tracking,
        getUserTypeConfig,
        getUserTypes,
        loadUser,
        loadUserV3,
        getCarHardWares,
        getCurCode,
        getStroke,
        unbundlingDevice,
        playback,
        getIllegal,
        gpsOnOff,
        modifyUserV3,
        modifyUserNameSim,
        getCurCodeV3,
        GETSOS,
        GETCENTER,
        GETJAMMERPWD,
        unbundling,
        saveBindMac,
        getBindFence,
        getTimeZone,
        setTimeZones,
        getFenceDataAll,
        saveRoute,
        closesFencesSort,
        saveFencesSort,
        getFenceData,
        getSubUserStatusList,
        setUserStatus,
        getBindMac,
        searchDeviceInfo,
        getUserAndGpsInfoByIDsUtc,
        /// <summary>
        /// getCityList is 347, and GetCityList further down is 548. This is another pair whose
        /// names match when case is ignored.
        /// </summary>
        getCityList,
        modifyEnterprisePwd,
        getFenceInfo,
        switchFence,
        saveFenceInfo,
        saveFence,
        getCarLocation,
        GetCarLocationGAB,
        pzx,
        GetVehcileInfo,
        GetVechilesInOutAreaInfo,
        GetTirePressureInfo,
        SetPressureParam,
        getUserStatus,
        loadUsersort,
        getNewAddedCustomManage,
        getCustomManage,
        retrievePassword,
        /// <summary>
        /// ResetPassword is 365; the lower-case resetPassword further down is 596. The two names
        /// match when case is ignored, but the values differ.
        /// </summary>
        ResetPassword,
        RegisterUserItracker,
        RegisterUser,
        getModels,
        getBrand,
        selectLatLngBymacid,
        getInfo,
        GetIconName,
        SetIconName,
        getProductManage,
        SendCommands,
        getSelectItem,
        getSelectCodeDict,
        getSelectModles,
        getUser4sInfo,
        getSelectOtherCompany,
        getSelectBrand,
        getUser4s,
        getUser4sall,
        setInfo,
        setTime,
        submitRescue,
        getHelp,
        setOilPrice,
        serviceRecord,
        serviceRecordList,
        setGuide,
        delReservation,
        queryRemindInfo,
        saveRemind,
        saveInfoUser,
        getInfoUser,
        setInfoModels,
        getInfoModels,
        saveMantanceItem,
        getAllItem,
        setObdCode,
        getObdCode,
        setOtherCompany,
        getOtherCompany,
        saveAlarm,
        saveMantanceAccepted,
        deleteAlarmLog,
        addInfoSend,
        DownVoice,
        DownGuanAiBaoBabyPic,
        DownGuanAiBaoUserPic,
        DownloadPic,
        DownloadPicNoMds,
        /// <summary>
        /// DeletePic is 414, while deletepic further down is 565. The same name matched
        /// case-insensitively would map to two different integers.
        /// </summary>
        DeletePic,
        ModifyPic,
        UploadPic,
        MultiMediaDown,
        MultiMediaUpload,
        getIsLastAppVersion,
        getModelsTemplate,
        savaUser4s,
        saveTemplate,
        deletePoi,
        GETCUSTODY,
        getImgList,
        deleteUserAllMsg,
        updateMsgStatus,
        setFilterAlarmInfo,
        setTimeZone,
        sellBatchExtension,
        getUserNodeInfo,
        getFullName,
        getMacCounr,
        deleteAlarm,
        getEntrpriseNumInfo,
        getUnreadMsgNum,
        searchMACS,
        queryLocalAlarmInfoUtc,
        modifyEnterpriseExtend,
        getIndexLocalAlarmInfoUtc,
        processAlarmMessage,
        searchMAC,
        searchEnterpriseByName,
        moveCustom,
        deleteEnterprise,
        registerCustomer,
        resetCustomerPWD,
        getEnterpriseByID,
        haveChildSchool,
        getCode,
        getStrokeData,
        getVehicleData,
        fuelOil,
        strokeStatisCount,
        strokeStatis,
        getProductTotal,
        batchDeleteProduct,
        sellBatchProduct,
        saleProduct,
        macActivatings,
        macActivatingsItracker,
        macActivatingsBridatia,
        loginSystem,
        getVersion,
        getAppUrl,
        getJsonTreeByUserType,
        getExpireRemind,
        getMantanceInfo,
        getMantanceItem,
        modifyUser,
        modifyEnterprise,
        getHistoryMByMUtc,
        SetEquipmentType,
        importIMEI,
        batchFlowLimit,
        moveUser,
        resetUserPWD,
        getSuperContactInfo,
        saveConditionData,
        deleteMantanceLog,
        getConditionData,
        setModels,
        setBrand,
        setMantanceItem,
        updateTemplate,
        deleteContacLog,
        setInsurance,
        setAnnualAudit,
        saveContactRecord,
        getTemplate,
        reservationList,
        reservation,
        getReservation,
        /// <summary>
        /// getSIM is 494 and GetSIM further down is 577. A case-insensitive parse of either
        /// spelling cannot single out one of them.
        /// </summary>
        getSIM,
        QuerySimInfos,
        deleteNetwork,
        getNetwork,
        saveNetwork,
        DeleteAnnualAuditProcessLoggings,
        GetAppHomeTopList,
        GetColumns,
        GetInfoDetails,
        GetInfoList,
        GetInformation,
        GetGpsStateRecords,
        GetGpsTracksInfo,
        GetHistoryBySortIdAndGpsTime,
        GetEnclosure,
        queryViolation,
        BindingWeiXingAndAccount,
        UnbundlingWeiXingAndAccount,
        WeChatGetAlarmByMacid,
        SetDefaultDevice,
        GetEquipmentInfoByOpenId,
        WeChatRemoveOrder,
        AddPickUpShare,
        GetWeiXinTokenInfo,
        GetWeiXinTokenInfoList,
        DeleteWeiXinTokenInfo,
        AddWeiXinTokenInfo,
        SetPushApplicationTemPlate,
        GetPushApplicationTemPlate,
        SetWeiXinTokenInfo,
        DeletePickUpShare,
        SendPosition,
        SendNavigationPosition,
        MoveDevice,
        WeChatModifyUserSort,
        RunIndexwechat,
        GetCardPackage,
        GetDeviceTypeList,
        DeleteDeviceType,
        SetDeviceType,
        AddDeviceType,
        GetDeviceType,
        GetDeviceCmd,
        EditDeviceCmd,
        GetAPPVersionManagerList,
        AddAPPVersionManager,
        SetAPPVersionManager,
        DeleteAPPVersionManager,
        GetAPPVersionManager,
        SetDefence,
        GetDefence,
        GetProtectState,
        IsBindingEquipment,
        GetProvinceList,
        GetCityList,
        BindingEquipment,
        BindingEquipmentById,
        EditBindingEquipment,
        WeiXinUnifiedorder,
        WeiXinUnifiedorderNotMds,
        ActiveAndAddDevice,
        GetGpsUserOfflineList,
        /// <summary>
        /// GetGpsUserStopList is 556, the last value in the unbroken run that began at 132 with
        /// GetAdvancedFunctionInfo.
        /// </summary>
        GetGpsUserStopList,
        /// <summary>
        /// The attribute's second argument, false, makes each use of GetAlarmBySortIdList in code
        /// compile with a warning rather than an error. The member itself stays in place with value
        /// 557, so it still parses and counts as defined. Deleting it would lower every member
        /// below it by one.
        /// </summary>
        [Obsolete("过期", false)]
        GetAlarmBySortIdList,
        /// <summary>
        /// GetAlarmByCustidAndClassify is 558, straight after the obsolete member at 557. From here
        /// to the end each member again adds one, so GetAlarmByCustidAndClassify plus n lines down
        /// is 558 + n.
        /// </summary>
        GetAlarmByCustidAndClassify,
        GetDeviceAlarmTel,
        SetDeviceAlarmTel,
        GetOperatingStatistics,
        RegisterNew,
        azxuserRegisters,
        macActivating,
        deletepic,
        GetActivationCode,
        VerificationCode,
        GetEquipmentList,
        GetPowerVAndBetteryV,
        GetAppHomeTopPictureList,
        GetSupplierList,
        GetSupplier,
        InsertSupplier,
        ModifySupplier,
        DeleteSupplier,
        GetSIMList,
        GetSIM,
        InsertSIM,
        BatchDeleteSIM,
        MoveSIM,
        RefreshSIM,
        SendMessage,
        SelectSIMStatus,
        QueryMessage,
        GetPushAlarmSwitch,
        SetPushAlarmSwitch,
        DownLoadPicOrVideo,
        GetHomeData,
        GetSendCmdList,
        GetServiceProviderInfo,
        AddFranchisee,
        GetFranchisee,
        modifyGpsInformation,
        DeleteAllAlarmByUserId,
        CLBRegister,
        resetPassword,
        getLCBUserInfo,
        modifyLCBUserInfo,
        getMoveCarMessage,
        DeleteMessage,
        UnBingPhone,
        getAboutUsInfo,
        GetQRCodeInfoList,
        AddQRCode,
        CLBSendMessage,
        BindingQRcode,
        CLBSendVerifyMessage,
        CLBVerifyMessage,
        GetQRCodeList,
        getUserInfo,
        CLBVerifyMessageNoticeTel,
        CLBSendMessageByAPP,
        GetAccountType,
        SetAccountType,
        GetRechargePackage,
        CLBGetDataAndPlaceOrder,
        GetRechargeStatus,
        CLBGetBills,
        TemporaryRecharge,
        GetQRCodeInfo,
        MoveQRCode,
        CLBGetOwnerLinkTel,
        CLBClosePayMessage,
        MoveEquipment,
        RegisterUserSort,
        ResetPassWordWMS,
        SendVerifyMessage,
        GetObdFalueCodeList,
        GetLoginlogs,
        SendMessageSim,
        SelectSIMStatusSim,
        QueryMessageSim,
        /// <summary>
        /// GetDataAndPlaceOrder is 633: it is the 75th member after GetAlarmByCustidAndClassify at
        /// 558.
        /// </summary>
        GetDataAndPlaceOrder,
        getOneHistoryTravel,
        GetFuelConfig,
        DeleteFuelConfig,
        AddFuelConfig,
        ACCReport,
        GetRechargeFailList,
        ArtificialRecharge,
        GetUserNotifyAlarmInfo,
        SetUserNotifyAlarmInfo,
        SendVerificationCode,
        ModifyNotifyNumber,
        GetBalance,
        GetBill,
        Recharge,
        GetWeiXinRechargeState,
        GetRechargeState,
        QRMakerUrl,
        SetUserInfo,
        GetProvinceAllList,
        phis,
        pal,
        userList,
        modifyPassword,
        getalarmcountOld,
        setAlarmStatus,
        strokeStatic,
        getCarHardWareOld,
        gpsProblem,
        sendManageList,
        delPushMsg,
        serviceProvidersOld,
        saveUser,
        getCarLocationOld,
        getCurCodeOld,
        getUserVehicleList,
        getFence,
        getGpsOnOff,
        getHisCode,
        getPushIP,
        getSAFE,
        getSrvType,
        getVehicleInfo,
        gpsOnOffOld,
        msgCC,
        perfectInfos,
        perfectInfo,
        setFence,
        userlogin,
        getFuel,
        setHelp,
        getServiceStatus,
        getService,
        getHelpOld,
        queryViolationOld,
        CLBGetBalances,
        GetNumberPrivateStatus,
        AbscissionAlarmVehicle,
        GSMInterferenceAlarmVehicle,
        OutsideOfFenceVehicle,
        GetCommandDownloadAddress,
        /// <summary>
        /// sendCommand is 694. SendCommands (295) and SendCommandsSpecial (79) are separate
        /// constants; their names differ in more than case, so even a case-insensitive parse keeps
        /// all three distinct.
        /// </summary>
        sendCommand,
        SearchSimInfo,
        PlaceOrderNotMds,
        GetAccountIp,
        SetAccountIp,
        AddExperienceDevice,
        InsertVehiclelog,
        GetGpsVehicleLogByMacid,
        GetVehicleFilesByCustid,
        GetVehicleInfoById,
        GetCarOwnerInfoById,
        GetInsuranceInfoById,
        GetServiceSetById,
        SetVehicleInfoById,
        SetCarOwnerInfoById,
        SetInsuranceInfoById,
        SetServiceSetById,
        GetDeviceOnlineByMacid,
        DispenseQRCode,
        IsYourCustomerExsit,
        GetLeaseMange,
        SetLeaseMange,
        SetShopTel,
        GetShopTel,
        GetShopTelForWeb,
        GetWorkmodeBymacid,
        GetUnitPrices,
        GetSystemRoleList,
        AddSystemRole,
        EditSystemRole,
        GetSystemRole,
        GetSystemNameList,
        SearchEquipment,
        SearchUserSort,
        LostArticleSearch,
        FKSetFollow,
        FKRemoveFollow,
        GetSystemTwoCharge,
        OpenSystemTwoCharge,
        /// <summary>
        /// GetFenceAlarmList is 733, which is 558 plus its 175 steps from
        /// GetAlarmByCustidAndClassify.
        /// </summary>
        GetFenceAlarmList,
        GetMacidBingFenc,
        GetMacidBingLine,
        polygonFenceReport,
        BatchImportRegisterCode,
        VerifyActivationCodeBRADANEX,
        AddDeviceForKB,
        RaldatroGetCustInformation,
        GetVoltageListKB,
        SimpleTripStatistics,
        RaldatroSettingCustHead,
        GetACBHomeInfo,
        GetDeviceStateMileage,
        VioQueryServiceInfo,
        HuiLgetVehicleInfo,
        MachineZHAdd,
        MachineZHDelete,
        MachineZHList,
        MachineZHsingle,
        MachineZHModify,
        MachineZHvehicleInfoGet,
        MachineZHvehicleInfoSet,
        MachineZHoperationGet,
        MachineZHoperationSet,
        LoadStatementApi,
        PM2D5Api,
        BatchSendCommandByUser,
        GetStreetLightDeviceData,
        GetLightControlDeviceData,
        CreditViolationInquiry,
        GPSSendVerifyMessage,
        MachineZHUploadPictures,
        MachineZHGetPictures,
        RaldatroGetPic,
        MachineZHUploadPicturesTwo,
        CementTransportModify,
        SafetyFile,
        GetSafetyFile,
        SafetyFileList,
        loginSafetyFile,
        SafetyFileUplaodPicture,
        SafetyFileUpdatePicture,
        DownloadPolicyPhotoMax,
        GetBaseData,
        BatchImportMechanics,
        DetectionDeviceStatus,
        GetStatuAndDeviceInfo,
        EmpowerGetList,
        EmpowerGetAuthorizedList,
        EmpowerAdd,
        EmpowerDelete,
        GetBmsSNInfo,
        GetTemporaryData,
        GetBleRootKey,
        DYGetVerificationCode,
        DYVerifyingRegister,
        DYRetrievePassword,
        SupplyGetBmsInfo,
        GetEquipmentConfig,
        SetEquipmentConfig,
        PaymentModelAdd,
        PaymentModelList,
        FYregister,
        FYreset,
        PackageConfigAdd,
        PackageConfigList,
        PayAdd,
        PayGetList,
        TW_DelayGetGoods,
        TW_DelayPlaceOrder,
        PaymentModelDel,
        PackageConfigDel,
        SupplyBatteryInfo,
        GetShopMallsRechargeState,
        GetParentAndPath,
        RunIndexApp,
        ACCMileageMax,
        AdvertisingManageApi,
        SetGpsExtendInfo,
        BMSStateZD,
        GetFenceList,
        PushServiceApi,
        GetMilForArea,
        FileServer,
        TimesRechargeForAdmin,
        StayDetailTwo,
        /// <summary>
        /// QueryApi is 819, the highest value, so the enum has 820 members in all. The trailing
        /// comma after it is permitted and changes nothing. A member added after it would take 820
        /// and leave every existing value intact.
        /// </summary>
        QueryApi,
    }
}
