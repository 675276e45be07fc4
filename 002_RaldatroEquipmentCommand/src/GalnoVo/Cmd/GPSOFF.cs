/*
 * Handles only model F10; any other model throws NotImplementedException. For F10 it builds
 * "GPSOFF#" through the byte overload with a fresh short id from Assembles._IdGenerator, and
 * returns a respond code made of 0x34 and that id's two bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 关闭GPS
    /// </summary>
    class GPSOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if (mac == "F10")
            {
                Dictionary<string, string> dic_list = new Dictionary<string, string>();
                dic_list["IsRepeat"] = "1";
                // Alongside IsRepeat, the OFF direction sets GpsOnOff to "1" and adds a WhiteList
                // entry naming GPSON.
                dic_list["GpsOnOff"] = "1";
                dic_list["WhiteList"] = "GPSON";
                // The cast to short keeps only the low 16 bits of the generated value. The same id
                // goes into the packet and into the respond code.
                short tmpint = (short)Assembles._IdGenerator.Next();
                byte[] temp = Encoding.ASCII.GetBytes("GPSOFF#");
                byte[] tempbts = Assembles.Assemble(128, temp, tmpint);
                // The high byte comes first, so id 0x0102 gives respond code {0x34, 0x01, 0x02}.
                byte[] resultbyte = new byte[] { 0x34, (byte)(tmpint >> 8), (byte)(tmpint & 0xff) };
                return new CmdResultData()
                {
                    Data = tempbts,
                    ExtData = dic_list,
                    RespondCode = resultbyte,
                    CanReply = ReplyEnum.YES
                };
            }
            else
                throw new NotImplementedException();
        }
    }
}
