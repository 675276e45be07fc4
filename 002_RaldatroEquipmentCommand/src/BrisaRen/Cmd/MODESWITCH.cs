namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 切换模式<para></para>
    /// (ID +AR12 + [数据包] )<para></para>
    /// 数据包 ：<para></para>
     //0	其它模式<para></para>
    //1	仅模块ON<para></para>
    //2	仅GPS ON<para></para>
    //3	模块ON+GPS ON<para></para>
    /// </summary>
    class MODESWITCH : CreateCommandAbstract
    {
        /// <summary>
        /// The mode digit is forwarded unchanged. Values outside 0–3 are not rejected here.
        /// </summary>
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR12", parameters.Param.Data)
            };
        }
    }
}
