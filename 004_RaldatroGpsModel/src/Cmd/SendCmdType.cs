namespace Raldatro.GpsModel.Cmd
{
    /// <summary>
    /// 命令格式
    /// </summary>
    public enum SendCmdType
    {
        /// <summary>
        /// 命令格式
        /// </summary>
        Text = 0,
        /// <summary>
        /// 语音格式
        /// </summary>
        Voice = 1,
        /// <summary>
        /// 图片格式
        /// </summary>
        Image = 2,
    }
}
