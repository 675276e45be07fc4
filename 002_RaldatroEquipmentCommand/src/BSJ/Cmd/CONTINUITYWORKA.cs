/*
 * Builds a command that sets a three-digit interval on a BSJ device. GetValue left-pads the
 * parameter data with zeros, and the result goes into a template chosen by MacName, framed with
 * command 0x3A. Every branch expects a reply matching the ten-byte respondCode; only the text
 * differs between GW01, DW4G01 and other models.
 */
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BSJ.Cmd
{
    class CONTINUITYWORKA : CreateCommandAbstract
    {
        /// <summary>
        /// digit为指定位数 data为原数据
        /// </summary>
        /// <param name="data"></param>
        /// <param name="digit"></param>
        /// <returns></returns>
        public static string GetValue(string data, int digit)
        {
            List<string> result = new List<string>();
            // Adds one "0" for each missing character, so GetValue("5", 3) returns "005"; when
            // data already has digit or more characters the loop does not run and data comes back
            // unchanged.
            for (int i = 0; i < digit - data.Length; i++)
            {
                result.Add("0");
            }
            result.Add(data);
            return string.Join("", result.ToArray());
        }

        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> respondCode = new List<byte>();
            //数据应答
            respondCode.AddRange(new byte[] { 0x44, 0x45, 0x53, 0x4E, 0x01 });
            respondCode.Add(0x04);
            respondCode.Add(0x01);
            respondCode.Add(0x80);
            respondCode.Add(0x01);
            respondCode.Add(0x85);
            //接收自检间隔
            //自检间隔3位
            string macName = parameters.GetExtend("MacName");

            if (macName == "GW01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*P:GMGPS*D:{0}>", GetValue(parameters.Param.Data, 3)));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }
            else if (macName == "DW4G01")
            {
                byte[] writes = System.Text.Encoding.ASCII.GetBytes(string.Format("<SPGM*D:{0}>", GetValue(parameters.Param.Data, 3)));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, writes)
                };
            }

            else
            {
                // Models other than GW01 and DW4G01, including M7 and a missing MacName, use the
                // BSJGPS template.
                string d = string.Format("<SPBSJ*P:BSJGPS*D:{0}>", GetValue(parameters.Param.Data, 3));
                return new CmdResultData()
                {
                    CanReply = ReplyEnum.YES,
                    RespondCode = respondCode.ToArray(),
                    Data = Assembles.Assemble(parameters.Macid, 0x3A, System.Text.Encoding.ASCII.GetBytes(d))
                };
            }
        }
    }
}
