/*
 * Joins two separately assembled AT+SMS packets into one byte array, an interval line carrying
 * Param.Data followed by a fixmode line. It returns them as a single command expecting a reply
 * with code 0x15.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// G21省电模式
    /// </summary>
    class CUTEPOWMODENEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> lstData = new List<byte>();
            lstData.AddRange( Assembles.Assemble($"AT+SMS=interval,123456,{parameters.Param.Data},86400#").ToList());
            // The fixmode value 0 here is the only difference from MOTIONPATTERN, which sends 1.
            lstData.AddRange(Assembles.Assemble("AT+SMS=fixmode,123456,0,1#").ToList());

            return new CmdResultData()
            {
                Data = lstData.ToArray(),
                RespondCode = new byte[] { 0x15 },
                CanReply = ReplyEnum.YES
            };
        }
    }
}
