/*
 * Param.Data "1" selects "GPSON#" with GpsOnOff "0"; anything else selects "GPSOFF#" with GpsOnOff
 * "1" and WhiteList "ONOFF", each alongside IsRepeat "1". Model G29 ignores that text and sends
 * "SHUTDOWN,<flag>#" instead. Other models send the chosen text tagged with a generated short id,
 * with a respond code of 0x34 plus the id's two bytes.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class ONOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            Dictionary<string, string> dic_list = new Dictionary<string, string>();
            dic_list["IsRepeat"] = "1";
            string data = "";
            if (parameters.Param.Data == "1")
            {
                data = "GPSON#";
                dic_list["GpsOnOff"] = "0";
            }
            else
            {
                data = "GPSOFF#";
                dic_list["WhiteList"] = "ONOFF";
                dic_list["GpsOnOff"] = "1";
            }
            if (mac == "G29")
            {
                // Inverts the input: "1" becomes "SHUTDOWN,0#" and anything else "SHUTDOWN,1#".
                // This branch returns no ExtData, so the flags built above go unused for G29.
                string gpsonoff = parameters.Param.Data == "1" ? "0" : "1";
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"SHUTDOWN,{gpsonoff}#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply = ReplyEnum.YES
                };
            }
            else
            {
                short tmpint = (short)Assembles._IdGenerator.Next();
                byte[] temp = Encoding.ASCII.GetBytes(data);
                byte[] tempbts = Assembles.Assemble(128, temp, tmpint);
                // The same id scheme as GPSON and GPSOFF: id 0x0203 gives respond code {0x34,
                // 0x02, 0x03}.
                byte[] resultbyte = new byte[] { 0x34, (byte)(tmpint >> 8), (byte)(tmpint & 0xff) };
                return new CmdResultData()
                {
                    Data = tempbts,
                    RespondCode = resultbyte,
                    CanReply=ReplyEnum.YES,
                    ExtData = dic_list
                };
            }
        }
    }
}
