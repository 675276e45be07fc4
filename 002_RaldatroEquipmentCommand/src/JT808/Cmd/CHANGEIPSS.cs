/*
 * Encodes a "host,port" parameter into a binary body made of two fixed-header entries: the host as
 * a length-prefixed ASCII string and the port as a four-byte big-endian integer. It then frames
 * the body under 0x81 0x03 without setting a reply expectation.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// URL改变（旧114）
    /// 
    /// 示例参数：   203.0.113.10,9009
    /// </summary>
    class CHANGEIPSS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var macName = parameters.GetExtend("MacName");
            List<byte> tempData = new List<byte>();
            tempData.AddRange(new byte[] { 0X02, 0X00, 0X00, 0X00, 0X17 });
            //DNS1
            var ipdnsArr = parameters.Param.Data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            tempData.Add((byte)ipdnsArr[0].Length);
            tempData.AddRange(Encoding.ASCII.GetBytes(ipdnsArr[0]));
            //Port
            tempData.AddRange(new byte[] { 0X00, 0X00, 0X00, 0X18, 0X04 });
            // Convert.ToInt32 throws on a non-numeric port. Because the split removes empty
            // entries, a missing second field makes ipdnsArr[1] throw.
            int port = Convert.ToInt32(ipdnsArr[1]);
            // Taking the bytes highest first writes the port big-endian: 9009 (0x2331) becomes 00
            // 00 23 31.
            tempData.Add((byte)(((port & 0xFF000000) >> 24) & 0xFF));
            tempData.Add((byte)(((port & 0x00FF0000) >> 16) & 0xFF));
            tempData.Add((byte)(((port & 0x0000FF00) >> 8) & 0xFF));
            tempData.Add((byte)(((port & 0x000000FF) >> 0) & 0xFF));

            CmdResultData res = new CmdResultData();
            res.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x81, 0x03 }, tempData);
            return res;
        }
    }
}
