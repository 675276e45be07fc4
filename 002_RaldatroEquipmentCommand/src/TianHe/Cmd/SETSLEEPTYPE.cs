/*
 * Removes colons and splits Param.Data on commas. The last part becomes ST, padded to four digits,
 * and the other parts become ON times, with blanks written as "0000".
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.TianHe.Cmd
{
    class SETSLEEPTYPE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data.Replace(":","").Split(',');
            string st = data[data.Length - 1].PadLeft(4, '0');
            System.Collections.Generic.List<string> sedLst = new System.Collections.Generic.List<string>();
            foreach (var item in data)
            {
                string tmp = item == "" ? "0000" : item;
                sedLst.Add(tmp);
            }
            // For example, "08:00,,12:30,60" yields "S521,M:0,1,ON:0800,0000,1230,ST:0060#",
            // because the last part is dropped from the ON list here.
            sedLst.RemoveAt(data.Length - 1);
            string cmd = string.Format("S521,M:0,1,ON:{0},ST:{1}#", string.Join(",", sedLst), st);

            return new CmdResultData
            {
                CanReply = ReplyEnum.NO,
                Data = Encoding.ASCII.GetBytes(cmd)
            };
        }
    }
}
