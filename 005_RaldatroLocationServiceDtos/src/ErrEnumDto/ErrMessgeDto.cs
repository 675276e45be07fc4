namespace Raldatro.LocationService.Dtos.ErrEnumDto
{
    /// <summary>
    /// Older error codes. Several names and numbers match ApiErrDto (3, 4, 6, 8 to 39, 400, 401,
    /// 403, 500, 506, 511, 512, 50019), but some do not: UserNotExist is 7 here, and the user codes in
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
        /// 绑定的设备类型与该账户下已绑定的设备不一致
        /// </summary>
        检验创建账户的方式 = 40,
        /// <summary>
        /// 设备起始日期为空
        /// </summary>
        设备起始日期为空 = 41,
        /// <summary>
        /// 未配置注册账户的上级账户
        /// </summary>
        NoSetDtackAccount = 42,
        /// <summary>
        /// 用户已锁定
        /// </summary>
        用户已锁定 = 43,
        /// <summary>
        /// 设备已在目标分组下
        /// </summary>
        分组相同 = 44,
        /// <summary>
        /// 风云信息邮箱错误
        /// </summary>
        FY_Mailbox_ERR = 45,
        /// <summary>
        /// 风云信息性别错误
        /// </summary>
        FY_gender_ERR = 46,
        /// <summary>
        /// 风云信息车辆注册号错误
        /// </summary>
        FY_vinNum_ERR = 47,
        /// <summary>
        /// 风云信息出生年月日错误
        /// </summary>
        FY_birthDate_ERR = 48,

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
        /// <summary>
        /// 密保未设置 (as ApiErrDto.SysSecurityIsNotSet)
        /// </summary>
        SecurityNotConfigured = 506,
        /// <summary>
        /// Other names that callers use for the codes above.
        /// </summary>
        成功 = Success,
        操作成功 = Success,
        已操作 = Success,
        SUCCEED_200 = Success,
        CtateSuccess = Success,
        SUCCESS1 = Success,
        Err_Succeed = Success,
        ResultSuccess = Success,
        ReSuccess = Success,
        OK = Success,
        Ok = Success,
        SUCCESS = Success,
        异常 = Fail,
        SystemError = Fail,
        ResultError = Fail,
        SYSERR = Fail,
        处理失败 = Fail,
        保存出错 = Fail,
        操作失败 = Fail,
        Err_establish_data = Fail,
        设备不存在 = NotExistMacid,
        NoEquipment = NotExistMacid,
        设备号找不到 = NotExistMacid,
        Err_Base_OBJECT = NotExistMacid,
        分组不存在 = NotExistSortId,
        客户不存在 = NotExistSortId,
        机构号找不到 = NotExistSortId,
        用户名已存在 = RepeatUserName,
        USEREXISTS = RepeatUserName,
        UsernameExisted = RepeatUserName,
        UsernameOccupy = RepeatUserName,
        REGISTERED = RepeatUserName,
        AccountNoExist = UserNotExist,
        NotExist = UserNotExist,
        账号不存在 = UserNotExist,
        CorrespondingUserNotExist = UserNotExist,
        设备已被激活 = RegisteredMacid,
        密码强度不足 = NoStrongPwd,
        User_Effective_VerifyCodeError = AuthExpire,
        Verifying_expired = AuthExpire,
        User_VerifyCodeError = AuthPwdWrong,
        Verifying_error = AuthPwdWrong,
        非法用户 = PasswordErr,
        OldPasswordArgumentError = PasswordErr,
        Err_UserName_PassWord = PasswordErr,
        输入不合法 = RegistrationDataError,
        SentRequestsPerMinute = OneMinuteIntervals,
        ThisAccountAskForRecharge = NonSubordinateUsers,
        YouCannotPromoteTheUser = NonSubordinateUsers,
        查询的账号不在该账户下 = NonSubordinateUsers,
        该操作者不属于设备机构 = NoManagementOrEnforcement,
        上级是体验客户无法大批量添加 = ExperienceAccountValidation,
        设备已绑定其它设备 = BoundedByOther,
        设备存在自由状态 = DeviceExist,
        已转移 = QRCodeBounded,
        无此二维码信息 = QRCodeNoExist,
        设备不能移动到同级机构机构 = 分组相同,
        Err_Exist_SelledId = 分组相同,
    }
}
