/*
 * Builds a command from a comma-separated list in Data, dropping empty entries. MacName picks the
 * separator and frame: G200L gets the items space-joined after admin123456, while TK100 and
 * G200Plus get them comma-joined in an S3 frame.
 */
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class CERTIGIER : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // vals starts as null, and += on a null string acts as on an empty one, so the first
            // kept item begins the list.
            string vals = null;
            var pass = parameters.Param.Data.Split(',');
            switch (MacName)
            {
                case "G200L":
                    foreach (string val in pass)
                    {
                        if (val != "")
                        {
                            vals += val;
                            vals += " ";
                        }
                    }
                    // The loop leaves one trailing separator, which is removed here. For example,
                    // Data 111,,222 builds 111 222 and then the G200L frame around it.
                    vals = vals.Substring(0, vals.Length - 1);
                    vals = string.Format(string.Format("*HQ,{0},CMD,{1},admin123456 {2}#",
                                        parameters.Macid, System.DateTime.Now.ToString("HHmmss"), vals));
                    break;
                case "TK100":
                case "G200Plus":
                    foreach (string val in pass)
                    {
                        if (val != "")
                        {
                            vals += val;
                            vals += ",";
                        }
                    }
                    // The same trim is done with commas. For example, 111,,222 becomes 111,222,
                    // giving *HQ,{Macid},S3,{HHmmss},111,222#.
                    vals = vals.Substring(0, vals.Length - 1);
                    vals = string.Format(string.Format("*HQ,{0},S3,{1},{2}#",
                                        parameters.Macid, System.DateTime.Now.ToString("HHmmss"), vals));
                    break;
            }
            return new Data.CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(vals),
                CanReply = Data.ReplyEnum.YES,
                RespondCode = new byte[] { 0x43, 0x4F, 0x4E, 0x46, 0x49, 0x47 }
            };


        }
    }
}
