/*
 * Joins two assembled AT+SMS packets into one byte array: an interval line with Param.Data, then a
 * fixmode line with value 1. It matches CUTEPOWMODENEW except for that fixmode value and expects a
 * reply with code 0x15.
 */
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// G21运动模式
    /// </summary>
    class MOTIONPATTERN : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            List<byte> lstData = new List<byte>();
            lstData.AddRange(Assembles.Assemble($"AT+SMS=interval,123456,{parameters.Param.Data},86400#"));
            lstData.AddRange(Assembles.Assemble("AT+SMS=fixmode,123456,1,1#"));

            return new CmdResultData()
            {
                Data = lstData.ToArray(),
                RespondCode = new byte[] { 0x15 },
                CanReply=ReplyEnum.YES
            };
        }
    }
}
