/*
 * Builds a timed-work command from "HH:MM,interval" data. The time is zero-padded to HHMM and the
 * interval to three digits, both inside a BSJGPS template framed with 0x3A.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class REGULARLYWORK : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] datas = parameters.Param.Data.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            // Data that is empty or made only of commas yields null instead of a result.
            if (datas.Count() == 0)
                return null;
            string[] ar = datas[0].Split(':');
            // For "6:5,30" the time becomes "0605" and the interval "030", giving
            // "<SPBSJ*P:BSJGPS*D:030*R:0605>".
            string runtime = string.Format("{0}{1}", GetValue(ar[0], 2), GetValue(ar[1], 2));
            string d = string.Format("<SPBSJ*P:BSJGPS*D:{0}*R:{1}>", GetValue(datas[1], 3), runtime);
            // CanReply is YES here while RespondCode is left unset.
            return new CmdResultData()
            {
                CanReply = ReplyEnum.YES,
                Data = Assembles.Assemble(parameters.Macid, 0x3A, System.Text.Encoding.ASCII.GetBytes(d))
            };
        }

        /// <summary>
        /// digit为指定位数 data为原数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string GetValue(string data, int digit)
        {
            List<string> result = new List<string>();
            for (int i = 0; i < digit - data.Length; i++)
            {
                result.Add("0");
            }
            result.Add(data);
            return string.Join("", result.ToArray());
        }

    }
}
