/*
 * Builds the anti-loss mode command from a comma-separated list of times. Each entry is normalised
 * to four digits, the list is joined back into "MODE,21,...#", and the reply is expected with code
 * 0x15.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 防丢模式指令
    /// </summary>
    internal class ANTI_FINDING_MODE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data.Split(',');
            string data;
            for (int i = 0; i < param.Length; i++)
            {
                // An empty entry becomes "0000" instead of being dropped, so the field count sent
                // always matches the count received.
                if (param[i] == "")
                {
                    param[i] = "0000";
                    continue;
                }

                // Colons are stripped before padding, so "8:30" becomes "830" and then "0830".
                // PadLeft never shortens, so an entry already longer than four characters is sent
                // unchanged.
                param[i] = param[i].Replace(":", "").PadLeft(4, '0');
            }


            data = string.Join(",", param);
            return new CmdResultData
            {
                Data = Assembles.Assemble(string.Format("MODE,21,{0}#", data)),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
