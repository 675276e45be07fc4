using System;

using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    ///<para> 解除报警</para>
    /// <para>编号以及对应报警</para>
    /// <para>编号为 0 欠压报警</para>
    /// <para>编号为 1  紧锁报警</para>
    /// <para>编号为 2  松锁报警</para>
    /// <para>编号为 3  拖动报警</para>
    /// <para>编号为 4  主电断开报警</para>
    /// <para>编号为 5  折弯天线报警</para>
    /// <para>编号为 6  断天线报警</para>
    /// <para>编号为 7  移动报警</para> 
    /// <para>编号为 8  撞车报警</para>
    /// <para>编号为 9  强拆报警</para>
    /// <para>编号为 10 超速报警</para>
    /// <para>备注：编号为38表示解除震动报警</para>  
    /// </summary>
    class CLOSALARM : CreateCommandAbstract
    {
        public byte[] AlarmCodeTable = { 0x05, 0x04, 0x01, 0x02, 0x07, 0x06, 0x03, 0x09, 0x08, 0x00, 0x26 };
        /// <summary>
        /// Data is an alarm code. The packet carries the code's index in AlarmCodeTable, not the
        /// code itself.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            string a = "";
            for (int i = 0; i < AlarmCodeTable.Length; i++)
            {
                // For example, code 5 matches index 0 and sends "0", and code 38 (0x26) sends
                // "10". A code not in the table leaves the payload empty. Non-numeric data makes
                // Convert.ToByte throw.
                if (Convert.ToByte(parameters.Param.Data) == AlarmCodeTable[i])
                {
                    a = i.ToString();
                    break;
                }
            }
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, "ED01", a);
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
