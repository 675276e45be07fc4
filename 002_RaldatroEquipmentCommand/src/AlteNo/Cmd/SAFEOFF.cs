/*
 * Builds the AlteNo "safe off" command as ASCII bytes and picks the packet shape from the
 * request's "MacName" extension. HL-K19 gets an S6 packet that expects a reply with code 0x91, and
 * DM_YX06 gets null. 100DS, GT56 and HZWY_TQ get an HQ-led SCF packet stamped with local time.
 * Every other model gets an SCF packet led by the constructor's ManuId.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class SAFEOFF : CreateCommandAbstract
    {
        /// <summary>
        /// Leading field of the SCF packets in the last three branches; the HL-K19 and 100DS
        /// branches write "HQ" in its place instead.
        /// </summary>
        private String ManuId { get; set; }

        public SAFEOFF(string manuId)
        {
            this.ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            if (macName=="HL-K19")
            {
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S6,{1},3#", parameters.Macid, Assembles.GetTime)),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 0x91 }
                };
            }
            else if(macName== "DM_YX06")
            {
                // No packet is built for this model, so callers must handle a null result.
                return null;
            }
            else if (macName=="100DS" || macName=="GT56" || macName=="HZWY_TQ")
            {
                string cmd = string.Format("*HQ,{0},SCF,{1},1,1#", parameters.Macid, System.DateTime.Now.ToString("HHmmss"));
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(cmd)
                };
            }
            else if (macName == "X17" || macName == "GT62B" || macName=="XY_4S")
            {
                // X17, GT62B and XY_4S end in "1,1", while AK6 and the fallback end in "1,0".
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},SCF,{2},1,1#", ManuId, parameters.Macid, Assembles.GetTime))
                };
            }
            else if (macName == "AK6")
            {
                // The text matches the fallback below, but CanReply is NO. For example, ManuId
                // "HQ" with Macid "123" gives "*HQ,123,SCF,<time>,1,0#".
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},SCF,{2},1,0#", ManuId, parameters.Macid, Assembles.GetTime)),
                    CanReply = Data.ReplyEnum.NO
                };
            }
            else
            {
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},SCF,{2},1,0#", ManuId, parameters.Macid, Assembles.GetTime))
                };
            }
        }
    }
}
