namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 关闭此次报警语音
    /// (ID + FM01 +数据1)
    /// 数据1： 1字节     起始符
    ///                  (0x28)
    //报警类型	语音代码
    //0x05 欠压报警	0x30
    //0x04	紧锁报警	0x31
    //0x03  松锁报警	0x32
    //0x02  拖动报警	0x33
    //0x0D  主电断开     0x34
    //0x09  折弯天线报警 0x35
    //0x08	断天线报警	0x36
    //0x07	移动报警	0x37
    //0x06 撞车报警	0x38
    //0x08	强拆报警	0x39
    //0x12  震动报警	0x3A
    /// 
    /// </summary>
    class CLOSETHISALARMVOICE : CreateCommandAbstract
    {
        /// <summary>
        /// The voice code is passed through unchanged as the FM01 payload. The caller must supply
        /// the code matching the alarm. The reply is expected.
        /// </summary>
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            Data.CmdResultData result = new Data.CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, "FM01", parameters.Param.Data);
            result.CanReply = Data.ReplyEnum.YES;
            return result;
        }
    }
}
