/*
 * Builds an ASCII command from the first character of the parameter, prefixed with "0", and
 * expects reply code 0xB4. ExtData gets two entries when MacName is "X9".
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.SG.Cmd
{
    /// <summary>
    /// 设置定位间隔
    /// </summary>
    class TIMER : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the first character is used, so "5" and "59" both give "05", and an empty
            // parameter makes Substring throw. The character inserted after the prefix is always
            // code 12, whatever the parameter.
            var iidd = string.Format("[40000000000{0}(CMD,005,{1})]", Convert.ToChar(12), string.Format("0{0}", parameters.Param.Data.Substring(0, 1)));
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
                RespondCode = new byte[] { 0xb4 },//M
                Data = System.Text.Encoding.ASCII.GetBytes(iidd)
            };
        }
    }
}
