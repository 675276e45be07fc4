/*
 * Sends message 0x803A. The body is ASCII "<EXT", the bytes 0x52 0x31, then "FTPUPDATE," followed
 * by the file name from parameters.Param.Data, and a closing '>'.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    class UPDATAFTP : CreateCommandAbstract
    {
        /// <summary>
        /// 升级  拼接+ FTPUPDATE,G851_V304_S963V103_20160624.bin
        /// FTPUPDATE,EMJT1_V110_S948V101_20151221.bin
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            var content = string.Format("FTPUPDATE,{0}", parameters.Param.Data);
            var commandBytes = new List<byte>();
            commandBytes.AddRange(Encoding.ASCII.GetBytes("<EXT"));
            // 0x52 0x31 are ASCII "R1", so for name "a.bin" the body reads
            // "<EXTR1FTPUPDATE,a.bin>".
            commandBytes.AddRange(new byte[] { 0x52, 0x31 });
            // Encoding.ASCII replaces any non-ASCII character in the name with '?'.
            commandBytes.AddRange(Encoding.ASCII.GetBytes(content));
            commandBytes.Add(0x3E);
            CmdResultData cmd = new CmdResultData();
            cmd.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x80, 0x3A }, commandBytes);
            return cmd;
        }
    }
}
