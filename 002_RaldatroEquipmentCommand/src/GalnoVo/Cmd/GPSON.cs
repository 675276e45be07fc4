/*
 * Picks the command by MacName, and every branch expects a reply. F10 gets "GPSON#" tagged with a
 * generated short id, a respond code of 0x34 followed by the id's high and low bytes, and ExtData
 * flags IsRepeat "1" and GpsOnOff "0". X2 gets "LJDW#", X3 gets "MODE,2,20,1,1,0,1#", and all
 * other models get "GPS,ON#"; these three go through the string overload with respond code 0x15.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 打开GPS
    /// </summary>
    class GPSON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if (mac == "F10")
            {
                Dictionary<string, string> dic_list = new Dictionary<string, string>();
                dic_list["IsRepeat"] = "1";
                // Unlike GPSOFF, this direction sets GpsOnOff to "0" and adds no WhiteList entry.
                dic_list["GpsOnOff"] = "0";
                // The id is drawn once and used both in the packet and in the respond code; for
                // example, id 0x0A0B gives {0x34, 0x0A, 0x0B}.
                short tmpint = (short)Assembles._IdGenerator.Next();
                byte[] temp = Encoding.ASCII.GetBytes("GPSON#");
                byte[] tempbts = Assembles.Assemble(128, temp, tmpint);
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
            {
                if (mac == "X2")
                {
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble($"LJDW#"),
                        RespondCode = new byte[] { 0x15 },
                        CanReply = ReplyEnum.YES
                    };
                }
                else if (mac == "X3")
                {
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble($"MODE,2,20,1,1,0,1#"),
                        RespondCode = new byte[] { 0x15 },
                        CanReply = ReplyEnum.YES
                    };
                }
                else
                {
                    return new CmdResultData()
                    {
                        Data = Assembles.Assemble("GPS,ON#"),
                        RespondCode = new byte[] { 0x15 },
                        CanReply = ReplyEnum.YES
                    };
                }

            }

        }
    }
}
