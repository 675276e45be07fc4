namespace Raldatro.GpsModel.Informations
{
    /// <summary>
    /// 栏目
    /// </summary>
    public enum ColumnEnum
    {
        /// <summary>
        /// 资讯
        /// </summary>
        Information,
        /// <summary>
        /// 新手问答
        /// </summary>
        Novice,

        /// <summary>
        /// 养车攻略
        /// </summary>
        KeepCar
    }
}
