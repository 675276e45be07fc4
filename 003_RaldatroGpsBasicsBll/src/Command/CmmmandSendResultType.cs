namespace Raldatro.GpsBasicsBll.Command
{
    public enum CmmmandSendResultType
    {
        /// <summary>
        /// Callers may depend on the implicit order of these values, so reordering them changes
        /// their numbers.
        /// </summary>
        Support,
        Nonsupport, //设备不存在
        SEND_OK,//下发成功
        USER_LEAVE,//用户不在线
        Fail,//	命令下发失败
        DeviceNot,//设备不在线
        PWD_ERROR, //修改密码错误
        Cmd_ExceedLength,
        Authority,
        RefuseToRepeat,//超时后去重
        RefuseWhiteList,//非白名单拒绝
    }
}
