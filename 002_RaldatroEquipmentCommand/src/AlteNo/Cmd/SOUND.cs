/*
 * Chooses between two voice-control frames based on the MacName extension.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class SOUND : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            // Param.Data is inserted unchanged in either branch.
            var param = parameters.Param.Data;     
            var MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {
                // These fourteen models get an S60 frame that wraps the value in (autorec,value).
                // They ask for a reply and match it on S60.
                case "P4":
                case "P5":
                case "N1":
                case "N2":
                case "N3":
                case "N5":
                case "C7":
                case "C8":
                case "X5":
                case "M1":
                case "M2":
                case "M3":
                case "F1":
                case "F2":
                    var vocResultData = new CmdResultData();
                    vocResultData.Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S60,{1},(autorec,{2})#", parameters.Macid, Assembles.GetTime, param));
                    vocResultData.CanReply = ReplyEnum.YES;
                    vocResultData.RespondCode = Encoding.ASCII.GetBytes("S60");
                    return vocResultData;
                // Any other name, null included, gets a VOX frame with the raw value and default
                // reply settings. VOC builds a similar VOX frame but forces the value to 1 or 0.
                default:
                    return new CmdResultData() { Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},VOX,{1},{2}#", parameters.Macid, Assembles.GetTime, param)) };
            }
        }
    }
}
