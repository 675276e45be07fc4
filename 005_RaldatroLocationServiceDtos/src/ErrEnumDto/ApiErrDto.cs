/*
 * Maps each API outcome to an int code, with two texts attached as ApiErrMessageInch and
 * ApiErrMessageText attributes. Codes fall into bands: 3 to 39 for device binding, QR code and
 * verification checks; 200 and 500 for plain success and failure; 400 to 523 for system checks;
 * the 1000s for accounts; the 2000s for devices; 3000 for payment; the 4000s for QR issuing; the
 * 5000s for activation; the 5200s for SIM lookups; and 50019 for missing rights. The two texts
 * differ only on SysVerifyingError and NoAuth. Codes 6, 9, 513 and 2009 all share the same
 * storage-full text.
 */
namespace Raldatro.LocationService.Dtos.ErrEnumDto
{
    /// <summary>
    /// v5错误类型
    /// </summary>
    public enum ApiErrDto
    {
        /// <summary>
        /// 请求成功
        /// </summary>
        Success = 200,
        /// <summary>
        ///  账号已存在
        /// </summary>
        [ApiErrMessageInch("此账号已存在！")]
        [ApiErrMessageText("此账号已存在！")]
        SysAccountAlreadyExists = 400,
        /// <summary>
        ///  体验账号无法操作
        /// </summary>
        [ApiErrMessageInch("体验账号无法操作！")]
        [ApiErrMessageText("体验账号无法操作！")]
        SysExperienceAccountValidation = 401,
        /// <summary>
        /// Token 验证错误
        /// </summary>
        [ApiErrMessageInch("系统请求凭证已过期！")]
        [ApiErrMessageText("系统请求凭证已过期！")]
        SysTokenValidationError = 403,
        /// <summary>
        /// 请求失败
        /// </summary>
        Fail = 500,
        /// <summary>
        /// 您扫码的用户不存在,请检查后再登录
        /// </summary>
        [ApiErrMessageInch("您扫码的用户不存在,请检查后再登录")]
        [ApiErrMessageText("您扫码的用户不存在,请检查后再登录")]
        SysLoginTypeNotFound = 505,
        /// <summary>
        /// 标准密保未设置
        /// </summary>
        [ApiErrMessageInch("标准密保未设置")]
        [ApiErrMessageText("标准密保未设置")]
        SysSecurityIsNotSet = 506,
        /// <summary>
        /// 验证修改账号失败次数过多，请明日再试
        /// </summary>
        [ApiErrMessageInch("验证修改账号失败次数过多，请明日再试")]
        [ApiErrMessageText("验证修改账号失败次数过多，请明日再试")]
        SysValidationInfoFaile = 507,
        /// <summary>
        /// 支付订单编号失效
        /// </summary>
        [ApiErrMessageInch("支付订单编号失效")]
        [ApiErrMessageText("支付订单编号失效")]
        SysReceiptNumberExpire = 508,
        /// <summary>
        /// 当前项目不需要升级
        /// </summary>
        [ApiErrMessageInch("当前项目不需要升级")]
        [ApiErrMessageText("当前项目不需要升级")]
        SysNoNeedToUpdate = 509,
        /// <summary>
        /// Has no message attributes, so a lookup of ApiErrMessageInch or ApiErrMessageText on this
        /// member finds nothing, unlike its neighbours 509 and 511.
        /// </summary>
        SysCoerceWaiting = 510,
        /// <summary>
        /// 请求强制生成码值，稍后再试
        /// </summary>
        [ApiErrMessageInch("稍后刷新再试试哦～")]
        [ApiErrMessageText("请求强制生成码值，稍后再试")]
        SysVerifyingError = 511,
        /// <summary>
        /// 码值失效
        /// </summary>
        [ApiErrMessageInch("码值失效")]
        [ApiErrMessageText("码值失效")]
        SysVerifyingExpire = 512,
        /// <summary>
        /// 绑定操作失败,设备存储空间不足
        /// </summary>
        [ApiErrMessageInch("绑定操作失败,设备存储空间不足")]
        [ApiErrMessageText("绑定操作失败,设备存储空间不足")]
        SysBoundedByOther = 513,
        /// <summary>
        /// 对象不存在
        /// </summary>
        [ApiErrMessageInch("对象不存在")]
        [ApiErrMessageText("对象不存在")]
        SysObjectNotExist = 514,
        /// <summary>
        /// 定时上传数据时间只能设置2分钟以上
        /// </summary>
        [ApiErrMessageInch("定时上传数据时间只能设置2分钟以上")]
        [ApiErrMessageText("定时上传数据时间只能设置2分钟以上")]
        SysTriggerMinute = 515,
        /// <summary>
        /// 设备已过期
        /// </summary>
        [ApiErrMessageInch("设备已过期")]
        [ApiErrMessageText("设备已过期")]
        SysDeviceExpire = 516,
        /// <summary>
        /// SysDeviceLifelong has no message attributes either; only its name and the number 517
        /// identify it.
        /// </summary>
        SysDeviceLifelong = 517,
        /// <summary>
        /// Code 518 also carries no message text, and ApplyIdNull further down is a second name for
        /// it, so both names resolve to a code with no attribute text.
        /// </summary>
        SysAppidMismatch = 518,
        /// <summary>
        /// 电子围栏不存在
        /// </summary>
        [ApiErrMessageInch("电子围栏不存在")]
        [ApiErrMessageText("电子围栏不存在")]
        SysEnclosureNotFound = 519,
        /// <summary>
        /// 重复下单
        /// </summary>
        [ApiErrMessageInch("重复下单")]
        [ApiErrMessageText("重复下单")]
        SysOrderDuplication = 520,
        /// <summary>
        /// 参数错误
        /// </summary>
        [ApiErrMessageInch("参数错误")]
        [ApiErrMessageText("参数错误")]
        ParameterErr = 521,
        /// <summary>
        /// 验证码获取过于频繁
        /// </summary>
        [ApiErrMessageInch("验证码获取过于频繁，请稍后再试")]
        [ApiErrMessageText("验证码获取过于频繁，请稍后再试")]
        VERIFICATION_OFTEN = 522,
        /// <summary>
        /// 上传文件失败
        /// </summary>
        [ApiErrMessageInch("上传文件失败")]
        [ApiErrMessageText("上传文件失败")]
        UploadFileError = 523,


        /// <summary>
        /// 用户不存在
        /// </summary>
        [ApiErrMessageInch("该账号不存在！")]
        [ApiErrMessageText("该账号不存在！")]
        UseUserNotExist = 1000,
        /// <summary>
        /// 重复登录账号
        /// </summary>
        [ApiErrMessageInch("此账号已存在！")]
        [ApiErrMessageText("此账号已存在！")]
        UseRepeatUserName = 1001,
        /// <summary>
        /// 此子账号不存在
        /// </summary>
        [ApiErrMessageInch("此下级账户不存在！请检查后重新输入！")]
        [ApiErrMessageText("此下级账户不存在！请检查后重新输入！")]
        UseNotExistSortId = 1002,
        /// <summary>
        /// 安全问题错误
        /// </summary>
        [ApiErrMessageInch("安全问题错误，请联系厂家修改")]
        [ApiErrMessageText("安全问题错误，请联系厂家修改")]
        UseAnswerOneMistake = 1003,

        /// <summary>
        /// 安全密保问题错误
        /// </summary>
        [ApiErrMessageInch("安全密保问题错误，请联系厂家修改")]
        [ApiErrMessageText("安全密保问题错误，请联系厂家修改")]
        UseAnswerTwoMistake = 1004,
        /// <summary>
        /// 账号或密码不可为空
        /// </summary>
        [ApiErrMessageInch("账号或密码不可为空")]
        [ApiErrMessageText("账号或密码不可为空")]
        UseAccountOrPasswordNotNull = 1005,
        /// <summary>
        /// 拿取序列导致数据异常
        /// </summary>
        [ApiErrMessageInch("拿取序列导致数据异常")]
        [ApiErrMessageText("拿取序列导致数据异常")]
        UseFollowOutOfRange = 1006,
        /// <summary>
        /// 不允许操作自己
        /// </summary>
        [ApiErrMessageInch("不允许操作自己")]
        [ApiErrMessageText("不允许操作自己")]
        UseNotToOneself = 1007,
        /// <summary>
        /// 证件号已被占用
        /// </summary>
        [ApiErrMessageInch("证件号已被占用")]
        [ApiErrMessageText("证件号已被占用")]
        KBcustomerInfoExsit = 1008,
        /// <summary>
        /// 到期时间不能小于当前时间
        /// </summary>
        [ApiErrMessageInch("到期时间不能小于当前时间")]
        [ApiErrMessageText("到期时间不能小于当前时间")]
        ERR_EMPOWER_ENDTIME_BEYOND = 1009,


        /// <summary>
        /// 设备号不存在！
        /// </summary>
        [ApiErrMessageInch("设备号不存在！")]
        [ApiErrMessageText("设备号不存在！")]
        GpsNotExistMacid = 2000,
        /// <summary>
        /// 超过已发放给当前用户车辆
        /// </summary>
        [ApiErrMessageInch("超过已发放给当前用户车辆")]
        [ApiErrMessageText("超过已发放给当前用户车辆")]
        GpsCannotAddDevice = 2001,
        /// <summary>
        /// 设备已存在，设备名已使用！
        /// </summary>
        [ApiErrMessageInch("设备已存在，设备名已使用")]
        [ApiErrMessageText("设备已存在，设备名已使用")]
        GpsPlateNumberExist = 2002,
        /// <summary>
        /// 设备号已存在！
        /// </summary>
        [ApiErrMessageInch("设备号已存在")]
        [ApiErrMessageText("设备号已存在")]
        GpsDeviceExist = 2003,
        /// <summary>
        /// 未发放对应车辆档案！
        /// </summary>
        [ApiErrMessageInch("未发放对应车辆档案")]
        [ApiErrMessageText("未发放对应车辆档案")]
        GpsNotVehicleFileList = 2004,
        /// <summary>
        /// VIN码错误
        /// </summary>
        [ApiErrMessageInch("VIN码错误")]
        [ApiErrMessageText("VIN码错误")]
        GpsVINNumberErr = 2005,
        /// <summary>
        /// 发动机号错误
        /// </summary>
        [ApiErrMessageInch("发动机号错误")]
        [ApiErrMessageText("发动机号错误")]
        GpsEngineNumberErr = 2006,
        /// <summary>
        /// 车牌号错误必须为2-8位之间
        /// </summary>
        [ApiErrMessageInch("车牌号错误必须为2-8位之间")]
        [ApiErrMessageText("车牌号错误必须为2-8位之间")]
        GpsPlateNumberErr = 2007,
        /// <summary>
        /// 车辆档案信息存在
        /// </summary>
        [ApiErrMessageInch("车辆档案信息存在")]
        [ApiErrMessageText("车辆档案信息存在")]
        GpsNVehicleFileExistence = 2008,
        /// <summary>
        /// 绑定操作失败,设备存储空间不足
        /// </summary>
        [ApiErrMessageInch("绑定操作失败,设备存储空间不足")]
        [ApiErrMessageText("绑定操作失败,设备存储空间不足")]
        GpsBoundedByOther = 2009,
        /// <summary>
        /// 激活码错误
        /// </summary>
        [ApiErrMessageInch("激活码错误")]
        [ApiErrMessageText("激活码错误")]
        GpsActivationCodeErr = 2010,
        /// <summary>
        /// 该设备已存在安全档案
        /// </summary>
        [ApiErrMessageInch("该设备已存在安全档案")]
        [ApiErrMessageText("该设备已存在安全档案")]
        Safety_Exist = 2011,


        /// <summary>
        /// 支付时配置为空
        /// </summary>
        [ApiErrMessageInch("支付时配置为空")]
        [ApiErrMessageText("支付时配置为空")]
        PayNotConfig = 3000,


        /// <summary>
        ///   不是该类型二维码
        /// </summary>
        [ApiErrMessageInch("不是该类型二维码")]
        [ApiErrMessageText("不是该类型二维码")]
        QrdNotThisType = 4000,
        /// <summary>
        /// 检测到非GPS发放二维码请求超限额
        /// </summary>
        [ApiErrMessageInch("检测到非GPS发放二维码请求超限额")]
        [ApiErrMessageText("检测到非GPS发放二维码请求超限额")]
        QrdNumberMax = 4001,
        /// <summary>
        /// 号码类型不予支持
        /// </summary>
        [ApiErrMessageInch("号码类型不予支持")]
        [ApiErrMessageText("号码类型不予支持")]
        QrdNumberIsNotSupported = 4002,


        /// <summary>
        /// 设备号不存在
        /// </summary>
        [ApiErrMessageInch("设备号不存在")]
        [ApiErrMessageText("设备号不存在")]
        EnjNotExistMacid = 5000,
        /// <summary>
        /// 卡或者二维码验证错误
        /// </summary>
        [ApiErrMessageInch("卡或者二维码验证错误")]
        [ApiErrMessageText("卡或者二维码验证错误")]
        EnjCardOrCodeErr = 5001,
        /// <summary>
        /// 激活成功
        /// </summary>
        [ApiErrMessageInch("激活成功")]
        [ApiErrMessageText("激活成功")]
        EnjActibationSuccess = 5002,
        /// <summary>
        /// 已激活
        /// </summary>
        [ApiErrMessageInch("已激活")]
        [ApiErrMessageText("已激活")]
        EnjActibationAlready = 5003,
        /// <summary>
        /// 签名错误
        /// </summary>
        [ApiErrMessageInch("签名错误")]
        [ApiErrMessageText("签名错误")]
        EnjAutographErr = 5004,
        /// <summary>
        /// 激活失败
        /// </summary>
        [ApiErrMessageInch("激活失败")]
        [ApiErrMessageText("激活失败")]
        EnjActibationFail = 5005,


        /// <summary>
        /// 号码不存在
        /// </summary>
        [ApiErrMessageInch("号码不存在")]
        [ApiErrMessageText("号码不存在")]
        SimNoExist = 5200,
        /// <summary>
        /// 请先查询上级鉴权
        /// </summary>
        [ApiErrMessageInch("请先查询上级鉴权")]
        [ApiErrMessageText("请先查询上级鉴权")]
        SimNoMaster = 5201,
        /// <summary>
        /// 请先查询供应商鉴权
        /// </summary>
        [ApiErrMessageInch("请先查询供应商鉴权")]
        [ApiErrMessageText("请先查询供应商鉴权")]
        SimNoSupplier = 5202,
        /// <summary>
        /// 自身信息不全
        /// </summary>
        [ApiErrMessageInch("自身信息不全")]
        [ApiErrMessageText("自身信息不全")]
        SimNoLackConfig = 5203,


        /// <summary>
        /// 设备信息不相符
        /// </summary>
        [ApiErrMessageInch("设备信息不相符,请联系您的经销商")]
        [ApiErrMessageText("设备信息不相符,请联系您的经销商")]
        DeviceInfoErr = 3,
        /// <summary>
        /// SIM号码为空
        /// </summary>
        [ApiErrMessageInch("SIM号码为空,请填写激活码")]
        [ApiErrMessageText("SIM号码为空,请填写激活码")]
        SimErr = 4,

        #region MOD_V5_TASK_20160118_空间不足的提示语
        /// <summary>
        /// 无法对子账户绑定设备进行操作
        /// </summary>
        [ApiErrMessageInch("绑定操作失败,设备存储空间不足")]
        [ApiErrMessageText("绑定操作失败,设备存储空间不足")]
        DonotActiveSubUserDevice = 6,
        /// <summary>
        /// 没有维护此终端，无绑定账户可解除
        /// </summary>
        [ApiErrMessageInch("没有维护此终端，无绑定账户可解除")]
        [ApiErrMessageText("没有维护此终端，无绑定账户可解除")]
        NotRegisterCannotUnbound = 8,
        /// <summary>
        /// 当前终端已被其它账户绑定
        /// </summary>
        [ApiErrMessageInch("绑定操作失败,设备存储空间不足")]
        [ApiErrMessageText("绑定操作失败,设备存储空间不足")]
        BoundedByOther = 9,
        #endregion

        /// <summary>
        /// 设备验证失败，请重新输入
        /// </summary>
        [ApiErrMessageInch("设备验证失败，请重新输入")]
        [ApiErrMessageText("设备验证失败，请重新输入")]
        MacidPassWordErr = 10,

        /// <summary>
        /// 设备验证失败，在区域内存在此家长账户
        /// </summary>
        [ApiErrMessageInch("设备验证失败，在区域内存在此家长账户")]
        [ApiErrMessageText("设备验证失败，在区域内存在此家长账户")]
        RepeatPassword = 14,
        /// <summary>
        /// 此设备已注册
        /// </summary>
        [ApiErrMessageInch("此设备已注册")]
        [ApiErrMessageText("此设备已注册")]
        RegisteredMacid = 15,
        /// <summary>
        /// 未采取验证码
        /// </summary>
        [ApiErrMessageInch("未采取验证码")]
        [ApiErrMessageText("未采取验证码")]
        AuthExpire = 16,
        /// <summary>
        /// 验证码错误
        /// </summary>
        [ApiErrMessageInch("验证码错误")]
        [ApiErrMessageText("验证码错误")]
        AuthPwdWrong = 17,
        /// <summary>
        /// 无权绑定此设备
        /// </summary>
        [ApiErrMessageInch("无权绑定此设备,请联系您的进货渠道")]
        [ApiErrMessageText("无权绑定此设备")]
        NoAuth = 18,
        /// <summary>
        /// 设备验证失败，在区域内存在此家长账户
        /// </summary>
        [ApiErrMessageInch("设备验证失败，该号码已被其他账户绑定")]
        [ApiErrMessageText("设备验证失败，该号码已被其他账户绑定")]
        AuthAccountExisis = 19,
        /// <summary>
        /// 强密码需大于6位
        /// </summary>
        [ApiErrMessageInch("为了安全需设置拥有8位以上强密码")]
        [ApiErrMessageText("为了安全需设置拥有8位以上强密码")]
        NoStrongPwd = 20,
        /// <summary>
        /// 接口调用失败
        /// </summary>
        [ApiErrMessageInch("接口调用失败")]
        [ApiErrMessageText("接口调用失败")]
        VerificationCodeFail = 21,
        /// <summary>
        /// 无法对子账户绑定设备进行操作
        /// </summary>
        [ApiErrMessageInch("该下级账户已被注册过")]
        [ApiErrMessageText("该下级账户已被注册过")]
        VerificationCodeError = 22,
        /// <summary>
        /// 号码类型不予支持
        /// </summary>
        [ApiErrMessageInch("号码类型不予支持")]
        [ApiErrMessageText("号码类型不予支持")]
        NumberFormatIsNotSupported = 23,

        /// <summary>
        /// 二维码编号不存在
        /// </summary>
        [ApiErrMessageInch("二维码编号不存在")]
        [ApiErrMessageText("二维码编号不存在")]
        QRCodeNoExist = 25,
        /// <summary>
        /// 二维码已被绑定
        /// </summary>
        [ApiErrMessageInch("二维码已被绑定")]
        [ApiErrMessageText("二维码已被绑定")]
        QRCodeBounded = 26,
        /// <summary>
        /// 二维码对该产品绑定数量已达上限
        /// </summary>
        [ApiErrMessageInch("二维码对该产品绑定数量已达上限")]
        [ApiErrMessageText("二维码对该产品绑定数量已达上限")]
        QRCodeNumberExceed = 27,
        /// <summary>
        /// 二维码不是绑定状态
        /// </summary>
        [ApiErrMessageInch("二维码不是绑定状态")]
        [ApiErrMessageText("二维码不是绑定状态")]
        QRCodeNotBinding = 28,
        /// <summary>
        /// 错误的信息
        /// </summary>
        [ApiErrMessageInch("设备验证失败，请重新输入")]
        [ApiErrMessageText("设备验证失败，请重新输入")]
        PasswordErr = 30,
        /// <summary>
        /// 二维码未启用
        /// </summary>
        [ApiErrMessageInch("二维码未启用")]
        [ApiErrMessageText("二维码未启用")]
        QRCodeDoNotUse = 31,
        /// <summary>
        /// 账户未在管理范围内或者非强制操作
        /// </summary>
        [ApiErrMessageInch("账户未在管理范围内或者非强制操作")]
        [ApiErrMessageText("账户未在管理范围内或者非强制操作")]
        NoManagementOrEnforcement = 32,
        /// <summary>
        /// 访问超时
        /// </summary>
        [ApiErrMessageInch("访问超时")]
        [ApiErrMessageText("访问超时")]
        Timeover = 33,
        /// <summary>
        /// 余额不足
        /// </summary>
        [ApiErrMessageInch("余额不足")]
        [ApiErrMessageText("余额不足")]
        InsufficientBalance = 34,
        /// <summary>
        /// 请先反绑定二维码
        /// </summary>
        [ApiErrMessageInch("请先反绑定二维码")]
        [ApiErrMessageText("请先反绑定二维码")]
        QRCodeBindingUser = 35,
        /// <summary>
        /// 上传指令间隔小于一分钟
        /// </summary>
        [ApiErrMessageInch("上传指令间隔小于一分钟")]
        [ApiErrMessageText("上传指令间隔小于一分钟")]
        OneMinuteIntervals = 36,
        /// <summary>
        /// 体验设备已满
        /// </summary>
        [ApiErrMessageInch("体验设备已满")]
        [ApiErrMessageText("体验设备已满")]
        TestDeviceIsFull = 37,
        /// <summary>
        /// 超过二维码发放上限
        /// </summary>
        [ApiErrMessageInch("超过二维码发放上限")]
        [ApiErrMessageText("超过二维码发放上限")]
        QRCodeNumberMax = 38,
        /// <summary>
        /// 非下级用户！请检查设置！
        /// </summary>
        [ApiErrMessageInch("非下级用户！请检查设置！")]
        [ApiErrMessageText("非下级用户！请检查设置！")]
        NonSubordinateUsers = 39,

        /// <summary>
        /// 权限不足
        /// </summary>
        [ApiErrMessageInch("您没有此功能操作权限")]
        [ApiErrMessageText("您没有此功能操作权限")]
        InsufficientAuthority = 50019,
        /// <summary>
        /// Token验证错误
        /// </summary>
        [ApiErrMessageInch("会话验证失败")]
        [ApiErrMessageText("会话验证失败")]
        TokenValidationError = 403,
        /// <summary>
        /// Other names that callers use for the codes above.
        /// </summary>
        成功 = Success,
        /// <summary>
        /// Each alias is the same number as its target, not a separate code: (ApiErrDto)200 equals
        /// OK, Ok and Success alike, and ToString or Enum.GetName on such a value returns one of
        /// the names with no promise of which. Attributes attach to a field declaration, so
        /// reflection on an alias field finds no ApiErrMessageInch or ApiErrMessageText even where
        /// its target has them. A switch may list only one name per value, and aliases collide as
        /// dictionary keys. Code 403 likewise has two attributed members, SysTokenValidationError
        /// and TokenValidationError, with different texts.
        /// </summary>
        OK = Success,
        Ok = Success,
        Successful = Success,
        /// <summary>
        /// success, SUCCESS and Success differ only by case, as do OK and Ok. A case-sensitive
        /// Enum.Parse needs the exact spelling, while ignoreCase matches any of them, and all give
        /// 200.
        /// </summary>
        success = Success,
        SUCCESS = Success,
        /// <summary>
        /// The digits in names such as S200, Err_200, D500 and Err_500, and later Err_2000,
        /// Err_2003 and Err1006, match the number of their target.
        /// </summary>
        S200 = Success,
        sucess = Success,
        Err_200 = Success,
        /// <summary>
        /// Normal here is 200, whereas DispenseEnum.Normal is the first member of that enum and so
        /// is 0; the two do not convert by name or by number.
        /// </summary>
        Normal = Success,
        A成功 = Success,
        处理成功 = Success,
        /// <summary>
        /// From here to ERR_EMPOWER_SAVE_FAILD every name is 500, and since Fail itself has no
        /// message attributes, none of these names carries text.
        /// </summary>
        请求失败 = Fail,
        失败 = Fail,
        D500 = Fail,
        Err_500 = Fail,
        Error = Fail,
        InternalServerError = Fail,
        内部错误 = Fail,
        SYS_ERR = Fail,
        ServerErr = Fail,
        ServerError = Fail,
        Err = Fail,
        Exception = Fail,
        SaveFailed = Fail,
        数据添加失败error = Fail,
        SYSTEM_BUSY = Fail,
        服务器异常 = Fail,
        /// <summary>
        /// Despite the ERR_EMPOWER prefix this name is 500, while ERR_EMPOWER_AUTHORIZE_NOT_EXISTS
        /// is 1000, ERR_EMPOWER_FAIL is 1007, ERR_EMPOWER_CUSTID is 18 and
        /// ERR_EMPOWER_ENDTIME_BEYOND is 1009; the prefix does not pick a band.
        /// </summary>
        ERR_EMPOWER_SAVE_FAILD = Fail,
        /// <summary>
        /// Ten names, through ApplyIdErr, all resolve to 2000 and so give the text of
        /// GpsNotExistMacid when looked up through that member.
        /// </summary>
        Err_2000 = GpsNotExistMacid,
        MachIsNotExist = GpsNotExistMacid,
        设备编号错误 = GpsNotExistMacid,
        DeviceIDNotFound = GpsNotExistMacid,
        M用户macid错误 = GpsNotExistMacid,
        UserMacIdNotFindByMacid = GpsNotExistMacid,
        EquipmentNotFoundVehicle = GpsNotExistMacid,
        ERR_GPS_ALARM_GPSVEHICLE_NOT_EXISTS = GpsNotExistMacid,
        NoBuy = GpsNotExistMacid,
        /// <summary>
        /// ApplyIdErr is 2000 while ApplyIdNull below is 518, so the shared stem does not put them
        /// in one code.
        /// </summary>
        ApplyIdErr = GpsNotExistMacid,
        Err_2003 = GpsDeviceExist,
        MachIsHaveUse = GpsDeviceExist,
        /// <summary>
        /// NumberRepeat is 2002 (GpsPlateNumberExist), not 2003 (GpsDeviceExist), so a test against
        /// 2003 does not catch it.
        /// </summary>
        NumberRepeat = GpsPlateNumberExist,
        /// <summary>
        /// This name maps to 2004, not 2000, so it is outside the GpsNotExistMacid group above.
        /// </summary>
        车辆不存在 = GpsNotVehicleFileList,
        /// <summary>
        /// ID_VALID resolves to 2005, GpsVINNumberErr.
        /// </summary>
        ID_VALID = GpsVINNumberErr,
        Err1006 = UseFollowOutOfRange,
        /// <summary>
        /// ACCOUNT_NOT_EXIT, 账户不存在 and ERR_EMPOWER_AUTHORIZE_NOT_EXISTS all give 1000, so casting
        /// 1000 back to ApiErrDto may print any of these four names.
        /// </summary>
        ACCOUNT_NOT_EXIT = UseUserNotExist,
        账户不存在 = UseUserNotExist,
        ERR_EMPOWER_AUTHORIZE_NOT_EXISTS = UseUserNotExist,
        /// <summary>
        /// 手机号已被占用 shares 1001 with UseRepeatUserName, so a taken phone number and a taken account
        /// name come back as one code.
        /// </summary>
        此账户已存在 = UseRepeatUserName,
        手机号已被占用 = UseRepeatUserName,
        手机号或密码为空 = UseAccountOrPasswordNotNull,
        /// <summary>
        /// MacidEmptyError is 1002, UseNotExistSortId, which is a code in the user band rather than
        /// one of the 2000 device codes.
        /// </summary>
        组信息不存在 = UseNotExistSortId,
        MacidEmptyError = UseNotExistSortId,
        /// <summary>
        /// ERR_EMPOWER_FAIL is 1007, UseNotToOneself, not 500.
        /// </summary>
        ERR_EMPOWER_FAIL = UseNotToOneself,
        /// <summary>
        /// PermissionsErr gives 50019, the only five-digit code.
        /// </summary>
        PermissionsErr = InsufficientAuthority,
        设备已被注册过 = RegisteredMacid,
        /// <summary>
        /// These are two names for 17 (AuthPwdWrong), and the next two lines are names for 16
        /// (AuthExpire). VERIFICATION_OFTEN is 522, a separate code, despite the shared prefix.
        /// </summary>
        注册验证码错误 = AuthPwdWrong,
        VERIFICATION_ERROR = AuthPwdWrong,
        注册验证码不存在 = AuthExpire,
        VERIFICATION_OVERDUE = AuthExpire,
        /// <summary>
        /// NotExist and ObjectNull give 514. ErrMessgeDto also has a NotExist, but there it is 7,
        /// so the same name carries different numbers across the two enums.
        /// </summary>
        NotExist = SysObjectNotExist,
        ObjectNull = SysObjectNotExist,
        OrderNumberNon = SysOrderDuplication,
        ApplyIdNull = SysAppidMismatch,
        CityNonExistence = SysEnclosureNotFound,
        /// <summary>
        /// NoEquipment and ERR_EMPOWER_CUSTID give 18 (NoAuth), whose ApiErrMessageInch text is
        /// longer than its ApiErrMessageText. In ErrMessgeDto, NoEquipment is 12 instead.
        /// </summary>
        NoEquipment = NoAuth,
        ERR_EMPOWER_CUSTID = NoAuth,
        /// <summary>
        /// Two names for 23; QrdNumberIsNotSupported (4002) has the same text but is a different
        /// number.
        /// </summary>
        ILLEGAL_PHONE = NumberFormatIsNotSupported,
        MessageError = NumberFormatIsNotSupported,
        /// <summary>
        /// PasswordError is 30, PasswordErr, whose text matches MacidPassWordErr at 10 even though
        /// the numbers differ.
        /// </summary>
        PasswordError = PasswordErr,
        /// <summary>
        /// RegisterCodeErr gives 5001, an activation-band code, not 16 or 17 from the verification
        /// group.
        /// </summary>
        RegisterCodeErr = EnjCardOrCodeErr,
        实体信息_参数无效error = ParameterErr,
        参数有误error = ParameterErr,
        ParameterTypeNotFound = ParameterErr,
        /// <summary>
        /// CodeOver is 522 and is the last member. A new member added after it needs an explicit
        /// number, since an unnumbered one would take 523, which is already UploadFileError, and
        /// would silently become an alias.
        /// </summary>
        CodeOver = VERIFICATION_OFTEN,
    }
}
