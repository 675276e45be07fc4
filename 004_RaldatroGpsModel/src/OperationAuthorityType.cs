namespace Raldatro.GpsModel
{
    /// <summary>
    /// 操作权限类型
    /// </summary>
    public enum OperationAuthorityType
    {
        /// <summary>
        /// 经销商管理
        /// </summary>
        Dealer,
        /// <summary>
        /// 4s店经销商管理
        /// </summary>
        Dealer4s,
        /// <summary>
        /// 设备监管
        /// </summary>
        Monitor,
        /// <summary>
        /// 设备查看扩展
        /// </summary>
        DeviceExt,
        /// <summary>
        /// 设备查看扩展2 普通用户不可用此扩展
        /// </summary>
        DeviceUserExt,
        /// <summary>
        /// 设备的查看
        /// </summary>
        DeviceGet,
        /// <summary>
        /// 设备的添加
        /// </summary>
        DeviceAdd,
        /// <summary>
        /// 设备的删除
        /// </summary>
        DeviceDelete,
        /// <summary>
        /// 设备的修改
        /// </summary>
        DeviceModify,
        /// <summary>
        /// SIM卡的查看操作
        /// </summary>
        SimGet,
        /// <summary>
        /// SIM卡的添加
        /// </summary>
        SIMAdd,
        /// <summary>
        /// SIM卡的删除
        /// </summary>
        SIMDelete,
        /// <summary>
        /// SIM卡的修改
        /// </summary>
        SIMModify,
        /// <summary>
        /// 二维码的查看
        /// </summary>
        QRCodeGet,
        /// <summary>
        /// 二维码的添加
        /// </summary>
        QRcodeAdd,
        /// <summary>
        /// 二维码的删除
        /// </summary>
        QRcodeDelete,
        /// <summary>
        /// 二维码的修改
        /// </summary>
        QRcodeModify,
        /// <summary>
        /// 车辆租赁
        /// </summary>
        LeaseManage,
        /// <summary>
        /// 商城
        /// </summary>
        ShoppingMall,
        /// <summary>
        /// 语音报警
        /// </summary>
        TelephoneAlarm,
        /// <summary>
        /// 新增型号和修改型号
        /// </summary>
        MacModelModify,
        /// <summary>
        /// 型号管理
        /// </summary>
        MacModelManage,
        /// <summary>
        /// 广告图片管理
        /// </summary>
        BannerManage,
        /// <summary>
        /// 车抵押点
        /// </summary>
        MortgagePoint,

        /// <summary>
        /// 分机权限
        /// </summary>
        Submachine,

        /// <summary>
        /// 住户权限
        /// </summary>
        Resident,

        /// <summary>
        /// 放行权限
        /// </summary>
        Enjoy,

        /// <summary>
        /// 微商城商户权限
        /// </summary>
        WechatMerchant,

        /// <summary>
        /// 微商城合伙人权限
        /// </summary>
        WechatPartner,

        /// <summary>
        /// 设置推文功能
        /// </summary>
        SetLogo,

        /// <summary>
        /// 商城信息可隐藏权限
        /// </summary>
        ShoppingMallHide,

        /// <summary>
        /// 设备信息修改
        /// </summary>
        EquipmentInfoModify,


        /// <summary>
        /// 设置休息日权限
        /// </summary>
        SetRestDay,

        /// <summary>
        /// 发送命令权限
        /// </summary>
        SendCmd,

        /// <summary>
        /// 4s店特殊权限
        /// </summary>
        Brand4S,

        /// <summary>
        /// 信用查询
        /// </summary>
        CreditQuery,

        /// <summary>
        /// 被盗保险
        /// </summary>
        theftInsurance,
        /// <summary>
        /// 车位预定（养老院）
        /// </summary>
        OldHome,
        
        /// <summary>
        /// 5S账户
        /// </summary>
        Brand5S,
        
        /// <summary>
        /// 车主账户
        /// </summary>
        Brand5SCarOwner,
        /// <summary>
        /// 分享返利提现
        /// </summary>
        ShareMoney,
        /// <summary>
        /// 保险公司
        /// </summary>
        InsCompany,
        /// <summary>
        /// 保险业务员
        /// </summary>
        InsUser,
     


        /// <summary>
        /// 保险4s店
        /// </summary>
        Ins4S,
        /// <summary>
        /// 机械设备档案
        /// </summary>
        MachineFile,
        /// <summary>
        /// 台铁保险单
        /// </summary>
        TTPolicy,
        /// <summary>
        /// 宁夏数据接口
        /// </summary>
        NingXia,
        /// <summary>
        /// 机械设备管理
        /// </summary>
        MachineFile2,
        /// <summary>
        /// 项目管理
        /// </summary>
       ProjectMange,
        /// <summary>
        /// 项目上报
        /// </summary>
        ProjectLer,
        /// <summary>
        /// 监控平台
        /// </summary>
        Supervise,
        /// <summary>
        /// 渣土平台
        /// </summary>
        SafeCity,
        /// <summary>
        /// 施工企业
        /// </summary>
        SCoperationCompany,
        /// <summary>
        /// 公安监管
        /// </summary>
        SCpolice,
        /// <summary>
        /// 数据文员
        /// </summary>
        SCdataClerk,
        /// <summary>
        /// 区域公安监管
        /// </summary>
        SCAreaSCpolice,
        /// <summary>
        /// 短信话费充值
        /// </summary>
        SmsTelRecharge,
        /// <summary>
        /// 过期设备操作
        /// </summary>
        OverdueDeviceOperation,
        /// <summary>
        /// 全部操作
        /// </summary>
        AllOperation,
    }
}
