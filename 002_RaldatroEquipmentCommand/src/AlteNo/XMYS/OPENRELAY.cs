/*
 * Builds an S20 frame with the fixed parameters 0,0 after Macid and Assembles.GetTime. No CanReply
 * or RespondCode is set.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XMYS
{
    class OPENRELAY : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                //实例： *HQ,365184000151168,S20,200101,0,0#
                //唯一号为区分设备的依据，参数为关和开断油电，可按顺序发两条完整协议。
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S20,{1},0,0#", parameters.Macid, Assembles.GetTime))
            };
        }
    }
}
