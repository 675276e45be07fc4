namespace Raldatro.GpsModel
{
    /// <summary>
    /// 用户等级（GpsUserSort.grade）
    /// </summary>
    public enum GpsUserSortGradeEnum
    {
        /// <summary>
        /// 终端客户：注册所建的账户都是这一级
        /// </summary>
        EndCustomers = 8
    }
}
