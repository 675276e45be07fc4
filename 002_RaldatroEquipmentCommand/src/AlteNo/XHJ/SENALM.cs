/*
 * Builds an alarm command: a single parameter value yields an SCF frame with an inverted flag,
 * while two or more values yield plain SENALM text whose reply handling depends on the MacName
 * extension.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XHJ
{
    class SENALM : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            var array = parameters.Param.Data.Split(',');
            // An empty parameter also splits into one element and so takes this branch.
            if (array.Length == 1)
            {
                var val = parameters.Param.Data;
                // Inverts the flag: "0" becomes "1", and any other value, including "1", becomes
                // "0"; the result is written twice.
                if (val == "0") { val = "1"; }
                else { val = "0"; }
                string text = string.Format("*HQ,{0},SCF,{1},{2},{2}#", parameters.Macid, Assembles.GetTime, val);
                return new Data.CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(text)
                };
            }
            else
            {
                string str = string.Format("SENALM,{0},{1}#", array[0], array[1]);

                // OFF replaces the text entirely, dropping the second value.
                if (array[0] == "OFF") { str = "SENALM,OFF#"; }
                string MacName = parameters.GetExtend("MacName");
                switch (MacName)
                {
                    case "AK6":
                        return new Data.CmdResultData()
                        {
                            Data = Encoding.ASCII.GetBytes(str),
                            CanReply = Data.ReplyEnum.NO
                        };
                    default:
                        return new Data.CmdResultData()
                        {
                            Data = Encoding.ASCII.GetBytes(str)
                        };
                }
            }
        }
    }
}
