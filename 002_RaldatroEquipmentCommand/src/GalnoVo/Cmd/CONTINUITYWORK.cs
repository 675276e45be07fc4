/*
 * Builds a "MODE,1,...#" command whose tail depends on the model. G202 and GW005A pass Param.Data
 * through whole; G202 expects a reply with code 0x15, while GW005A expects none. Other models
 * split the data on commas and use only the first two fields.
 */
using System;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    class CONTINUITYWORK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string mac = parameters.GetExtend("MacName");
            if (mac == "G202")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble($"MODE,1,{parameters.Param.Data}#"),
                    RespondCode = new byte[] { 0x15 },
                    CanReply=ReplyEnum.YES
                };
            }
            else if (mac == "GW005A")
            {
                return new CmdResultData()
                {
                    CanReply=ReplyEnum.NO,
                    Data=Assembles.Assemble($"MODE,1,{parameters.Param.Data}#")
                };
            }
            else
            {
                // RemoveEmptyEntries drops blank fields, so "30,,5" yields two entries. Input with
                // no non-empty field returns null instead of a command. Otherwise "30,5,9" gives
                // "MODE,1,30,5#".
                string[] paramStr = parameters.Param.Data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                if (paramStr.Count() == 0)
                    return null;
                return new CmdResultData()
                {
                    CanReply=ReplyEnum.YES,
                    Data = Assembles.Assemble($"MODE,1,{paramStr[0]},{paramStr[1]}#"),
                    RespondCode = new byte[] { 0x15 }
                };
            }
        }
    }
}
