namespace Raldatro.LocationService.Dtos.DraveNexDtos
{
    /// <summary>
    /// No explicit values, so the members are numbered 0 to 8 in order. Inserting or reordering a
    /// member changes every stored or sent number after it.
    /// </summary>
    public enum DispenseEnum
    {
        /// <summary>
        /// 能够发放
        /// </summary>
        Normal,

        /// <summary>
        /// 车辆并发数量已达车乐帮系统设定数量
        /// </summary>
        Overstep,

        /// <summary>
        /// 无法直发(系统不允许直发)
        /// </summary>
        NotDirectly,

        /// <summary>
        /// 已发放给当前用户车辆
        /// </summary>
        IsOwn,

        /// <summary>
        /// 处于绑定中
        /// </summary>
        Bound,

        /// <summary>
        /// 二维码号码总和不在发放个数
        /// </summary>
        QRcodeTotalError,

        /// <summary>
        /// 此参数没意义，默认发放
        /// </summary>
        None,

        /// <summary>
        /// 待激活
        /// </summary>
        PendingActivation,

        /// <summary>
        /// 参数问题
        /// </summary>
        ParametersError,
        未转移 = Normal,
        下发成功 = Normal,
        已转移 = Bound,
        点太多 = QRcodeTotalError,
        编号错误 = ParametersError,
        /// <summary>
        /// 下发账户不属于登录账户的下级
        /// </summary>
        下发账户不属于登录账户的下级 = 9,
        输入账户不在登录账户下 = 下发账户不属于登录账户的下级,
        /// <summary>
        /// 指定账户不能是登录账户
        /// </summary>
        指定账户不能是登录账户 = 10,
    }
}
