/*
 * Builds an SOS delete command from a comma-separated list with empty entries removed; the MacName
 * extension picks either a wrapped S60 frame that expects a reply or bare text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class SOSDEL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            var val = parameters.Param.Data.Split(',');
            // Drops empty entries, so "a,,b," becomes "a,b"; if nothing remains the list part is
            // empty, giving for example "SOS,D,#".
            List<string> x = new List<string>();
            val.ToList().ForEach(s =>
            {
                if (!string.IsNullOrEmpty(s))
                {
                    x.Add(s);
                }
            });
            string strVal = string.Join(",", x.ToArray());
            switch (MacName)
            {
                case "P4":
                case "P5":
                case "N1":
                case "N2":
                case "N3":
                case "N5":
                case "C7":
                case "C8":
                case "X5":
                case "M1":
                case "M2":
                case "M3":
                case "F1":
                case "F2":
                    // These models get the list wrapped as (SOS,D,...) inside an *HQ S60 frame
                    // with the device id and Assembles.GetTime, marked for reply and given a
                    // respond code.
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S60,{1},(SOS,D,{2})#", parameters.Macid, Assembles.GetTime, strVal)),
                        CanReply = Data.ReplyEnum.YES,
                        RespondCode = new byte[] { 0x53, 0x36, 0x30 },
                    };
                // AK6 and unlisted models get the bare "SOS,D,...#" text, ending in '#' like the
                // other XHJ commands.
                case "AK6":
                    // AK6 is marked as expecting no reply.
                    return new Data.CmdResultData()
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SOS,D,{0}#", strVal)),
                        CanReply = Data.ReplyEnum.NO
                    };
                // Unlisted models leave CanReply and RespondCode at their defaults.
                default:
                    return new Data.CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes(string.Format("SOS,D,{0}#", strVal))
                    };
            }
        }
    }
}
