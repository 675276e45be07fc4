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
        ParametersError
    }
}
