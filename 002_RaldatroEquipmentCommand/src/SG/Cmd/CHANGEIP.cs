/*
 * Builds an ASCII text command for an SG device from an address and port taken from GetParams.
 * Each address part is zero-padded to three digits, and the result is marked as expecting reply
 * code 0xC7. When the MacName extension is "X9", two extra entries are added to ExtData.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.SG.Cmd
{
    /// <summary>
    /// 更改server ip地址
    /// </summary>
    class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var temp = parameters.Param.GetParams();
            var ip = temp[0];
            var port = temp[1];

            var ips = ip.Split('.');
            for (int i = 0; i < 4; i++)
            {
                ips[i] = ips[i].PadLeft(3, '0');
            }
            var ips2 = string.Format("{0}.{1}.{2}.{3}", ips[0], ips[1], ips[2], ips[3]);
            // The character after the fixed prefix is code 42 plus the port's digit count, so a
            // four-digit port inserts code 46.
            var params2= string.Format("[70000000000{0}(CGP,CMNET,{1},{2},2048,T,3,01,,)]", Convert.ToChar(42 + port.Length), ips2, port);
            var mac = parameters.GetExtend("MacName");

            Dictionary<string, string> extData = new Dictionary<string, string>();
            if (mac == "X9")
            {
                extData.Add("Cache", "45");
                extData.Add("IsRepeat", "123");
            }

            return new CmdResultData()
            {
                ExtData = extData,
                CanReply = ReplyEnum.YES,
                RespondCode = new byte[] { 0xc7 },//M                
                Data = System.Text.Encoding.ASCII.GetBytes(params2)
            };
        }
    }
}
