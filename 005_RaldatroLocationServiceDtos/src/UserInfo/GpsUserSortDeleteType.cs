namespace Raldatro.LocationService.Dtos.UserInfo
{
    /// <summary>
    /// Values are not contiguous: 1 to 3, then 7 to 9. 0 is not a member, so an unset value matches
    /// no case.
    /// </summary>
    public enum GpsUserSortDeleteType
    {
        /// <summary>
        /// 可以删除
        /// </summary>
        CanDelete = 1,

        /// <summary>
        /// 有设备不可删除
        /// </summary>
        ExistDevice = 2,

        /// <summary>
        /// 有账户不可删除
        /// </summary>
        ExistUser = 3,
        /// <summary>
        /// 有SIM卡不可删除
        /// </summary>
        ExistSim = 7,
        /// <summary>
        /// 有二维码不可删除
        /// </summary>
        ExistCode = 8,
        /// <summary>
        /// 含有宝贝信息不可删除
        /// </summary>
        ExistBaby = 9,
        passive = ExistDevice,
        soleSim = ExistSim,
        soleQRCode = ExistCode,
        hassub = ExistUser,
        soleBaby = ExistBaby,
        normal = CanDelete,
        Success = CanDelete,
    }
}
