/*
 * Builds the AlteNo "safe on" command, choosing the packet by the "MacName" extension. HL-K19 gets
 * S6 ending in 2 with reply code 0x91, and DM_YX06 gets null. 100DS, GT56 and HZWY_TQ get an HQ
 * SCF packet with local HHmmss time, and every other model gets a ManuId-led SCF packet ending
 * "0,0".
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class SAFEON : CreateCommandAbstract
    {
        private String ManuId { get; set; }

        public SAFEON(string manuId)
        {
            this.ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            string macName = parameters.GetExtend("MacName");
            if (macName == "HL-K19")
            {
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S6,{1},2#", parameters.Macid, Assembles.GetTime)),
                    CanReply = ReplyEnum.YES,
                    RespondCode = new byte[] { 0x91 }
                };
            }
            else if (macName == "DM_YX06")
            {
                return null;
            }
            else if (macName == "100DS" || macName == "GT56" || macName == "HZWY_TQ")
            {
                // The time comes from DateTime.Now as HHmmss, so 14:03:07 local time with Macid
                // "123" yields "*HQ,123,SCF,140307,0,0#".
                string cmd = string.Format("*HQ,{0},SCF,{1},0,0#", parameters.Macid, System.DateTime.Now.ToString("HHmmss"));
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(cmd)
                };
            }
            else if (macName == "AK6")
            {
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},SCF,{2},0,0#", ManuId, parameters.Macid, Assembles.GetTime)),
                    CanReply =Data.ReplyEnum.NO
                };
            }
            else
            {
                // X17, GT62B and XY_4S land here because this method has no separate branch for
                // them.
                return new CmdResultData
                {
                    Data = System.Text.Encoding.ASCII.GetBytes(string.Format("*{0},{1},SCF,{2},0,0#", ManuId, parameters.Macid, Assembles.GetTime))
                };
            }
        }
    }
}
