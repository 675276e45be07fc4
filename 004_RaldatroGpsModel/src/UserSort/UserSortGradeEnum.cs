namespace Raldatro.GpsModel.UserSort
{
    /// <summary>
    /// 用户等级（GpsUserSort.grade）的取值，供直接赋给 int 的 grade 字段
    /// </summary>
    public static class UserSortGradeEnum
    {
        /// <summary>
        /// 商户（公司）：上级为它开户的普通用户升级后的等级，与 ShopTelBll 认作门店的 7 相同
        /// </summary>
        public const int Company = 7;
        /// <summary>
        /// 普通用户：注册所建的终端客户
        /// </summary>
        public const int General = (int)GpsUserSortGradeEnum.EndCustomers;
    }
}
