namespace Raldatro.LocationService.Dtos.ErrEnumDto
{
    /// <summary>
    /// Older error codes. Several names and numbers match ApiErrDto (3, 4, 6, 8 to 39, 400, 401,
    /// 403, 500, 511, 512, 50019), but some do not: UserNotExist is 7 here, and the user codes in
    /// ApiErrDto are 1000 and up. Convert between the two enums by number only where both define
    /// the same meaning.
    /// </summary>
    public enum ErrMessgeDto
    {
        #region 用户模块
        /// <summary>
        /// Success and Fail use HTTP-like values, 200 and 500, while most other codes are small
        /// integers.
        /// </summary>
        Success = 200,

        Fail = 500,

        /// <summary>
        /// 400 to 403 follow HTTP status numbers, as they do in ApiErrDto.
        /// </summary>
        AccountAlreadyExists = 400,

        /// <summary>
        /// 该账户用户不存在
        /// </summary>
        UserNotExist = 7,

        /// <summary>
        /// 重复登录 账号
        /// </summary>
        RepeatUserName = 11,

        /// <summary>
        /// 此子账号不存在
        /// </summary>
        NotExistSortId = 13,
        #endregion

        /// <summary>
        /// 账号或装置验证失败
        /// </summary>
        Authentication = 1,

        /// <summary>
        /// 没有维护此装置，无法绑定！
        /// </summary>
        CannotAddDevice = 2,

        /// <summary>
        /// 设备信息不相符
        /// </summary>
        DeviceInfoErr = 3,

        /// <summary>
        /// 请填写激活码
        /// </summary>
        SimErr = 4,

        /// <summary>
        /// 已绑定账户。
        /// </summary>
        DeviceExist = 5,

        #region MOD_V5_TASK_20160118_空间不足的提示语
        /// <summary>
        /// 无法对子账户绑定设备进行操作
        /// </summary>
        DonotActiveSubUserDevice = 6,

        /// <summary>
        /// 没有维护此终端，无绑定账户可解除
        /// </summary>
        NotRegisterCannotUnbound = 8,

        /// <summary>
        /// 当前终端已被其它账户绑定
        /// </summary>
        BoundedByOther = 9,
        #endregion

        /// <summary>
        /// 账号或装置验证失败
        /// </summary>
        MacidPassWordErr = 10,

        /// <summary>
        /// 此设备查询失败
        /// </summary>
        NotExistMacid = 12,

        /// <summary>
        /// 账号或装置验证失败，在区域内存在此家长账户
        /// </summary>
        RepeatPassword = 14,
        /// <summary>
        /// 此设备已注册
        /// </summary>
        RegisteredMacid = 15,
        /// <summary>
        /// 未采取验证码
        /// </summary>
        AuthExpire = 16,
        /// <summary>
        /// 验证码错误
        /// </summary>
        AuthPwdWrong = 17,
        /// <summary>
        /// 无权绑定此设备
        /// </summary>
        NoAuth = 18,
        /// <summary>
        /// 账号或装置验证失败，在区域内存在此家长账户
        /// </summary>
        AuthAccountExisis = 19,
        /// <summary>
        /// 强密码需大于6位
        /// </summary>
        NoStrongPwd = 20,
        /// <summary>
        /// 接口调用失败
        /// </summary>
        VerificationCodeFail = 21,
        /// <summary>
        /// 无法对子账户绑定设备进行操作
        /// </summary>
        VerificationCodeError = 22,
        /// <summary>
        /// 号码类型不予支持
        /// </summary>
        NumberFormatIsNotSupported = 23,
        /// <summary>
        /// 设备名已存在！
        /// </summary>
        PlateNumberExist = 24,
        /// <summary>
        /// 二维码编号不存在
        /// </summary>
        QRCodeNoExist = 25,
        /// <summary>
        /// 二维码已被绑定
        /// </summary>
        QRCodeBounded = 26,
        /// <summary>
        /// 二维码对该产品绑定数量已达上限
        /// </summary>
        QRCodeNumberExceed = 27,
        /// <summary>
        /// 二维码不是绑定状态
        /// </summary>
        QRCodeNotBinding = 28,
        /// <summary>
        /// 用户账户或设备密码不能为空
        /// </summary>
        AccountOrPasswordNotNull = 29,
        /// <summary>
        /// 错误的信息
        /// </summary>
        PasswordErr = 30,
        /// <summary>
        /// 二维码未启用
        /// </summary>
        QRCodeDoNotUse = 31,
        /// <summary>
        /// 账户未在管理范围内或者非强制操作
        /// </summary>
        NoManagementOrEnforcement = 32,
        /// <summary>
        /// 访问超时
        /// </summary>
        Timeover = 33,
        /// <summary>
        /// 余额不足
        /// </summary>
        InsufficientBalance = 34,
        /// <summary>
        /// 请先反绑定二维码
        /// </summary>
        QRCodeBindingUser = 35,
        /// <summary>
        /// 上传指令间隔小于一分钟
        /// </summary>
        OneMinuteIntervals = 36,
        /// <summary>
        /// Number 37 means the trial-device quota is full.
        /// </summary>
        TestDeviceIsFull = 37,
        /// <summary>
        /// 超过二维码发放上限
        /// </summary>
        QRCodeNumberMax = 38,
        /// <summary>
        /// 非下级用户！请检查设置！
        /// </summary>
        NonSubordinateUsers = 39,

        /// <summary>
        /// 注册数据不对
        /// </summary>
        RegistrationDataError = 100,

        /// <summary>
        /// 进行来自GPS数据库中的验证，但是没有找到匹配的账户
        /// </summary>
        RetrieveOne = 101,

        /// <summary>
        /// 既进行来自GPS数据库中的验证，也执行来自MacID数据库中的验证
        /// </summary>
        RetrieveTwo = 102,

        /// <summary>
        /// 执行来自GPS数据库中的验证，并找到匹配的账户
        /// </summary>
        RetrieveThree = 103,

        /// <summary>
        /// 未执行来自GPS数据库中的验证，仅在MacID数据库中检索
        /// </summary>
        RetrieveFour = 104,
        /// <summary>
        /// 权限不足
        /// </summary>
        InsufficientAuthority = 50019,
        /// <summary>
        /// Token验证错误
        /// </summary>
        TokenValidationError = 403,
        /// <summary>
        ///  体验账号无法操作
        /// </summary>
        ExperienceAccountValidation = 401,
        /// <summary>
        /// 请求强制生成码值，稍后再试
        /// </summary>
        SysVerifyingError = 511,
        /// <summary>
        /// 码值失效
        /// </summary>
        SysVerifyingExpire = 512,
    }
}
