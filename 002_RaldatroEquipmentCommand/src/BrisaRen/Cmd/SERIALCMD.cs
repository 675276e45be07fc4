/*
 * Builds an AP24 serial frame by hand from three parameters. It writes 0x28, the device ID and
 * AP24 as ASCII, a baud-rate code, the port byte and a length byte. The ASCII command text and
 * 0x29 follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 串口设置指令
    /// </summary>
    class SERIALCMD : CreateCommandAbstract
    {
        /// <summary>
        /// Maps the six supported rates to codes 0 to 5; any other rate string throws
        /// KeyNotFoundException at lookup.
        /// </summary>
        private static Dictionary<string, int> baudRateList = new Dictionary<string, int>() {
       { "4800", 0 },
        {"9600", 1 },
        {"19200",2 },
        {"38400" ,3},
{            "57600" ,4},
        {"115200" ,5}
};
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string[] strs = parameters.Param.GetParams();
            if (strs.Length != 3) throw new ArgumentNullException("parameters.Data Length 应为 3 ！");
            List<byte> lstRet = new List<byte>();
            byte COM = byte.Parse(strs[0]);
            byte baudRate = (byte)(baudRateList[strs[1]]);
            byte[] 指令内容 = Encoding.ASCII.GetBytes(strs[2]);
            int 指令长度 = 指令内容.Length;

            //写入命令  (HOST863AP24B1AT*Poll#) 
            lstRet.Add(0x28);
            lstRet.AddRange(Encoding.ASCII.GetBytes(String.Format("{0}AP24", parameters.Macid)));

            // The baud code comes before the port byte: 1,9600,AT writes 0x01, 0x01, 0x02, then
            // AT.
            lstRet.Add(baudRate);
            lstRet.Add(COM);
            lstRet.Add((byte)指令长度);
            lstRet.AddRange(指令内容);

            lstRet.Add(0x29);
            
            return new Data.CmdResultData()
            {
                Data = lstRet.ToArray()
            };
        }
    }
}
