/*
 * Builds an S20 frame from Macid and Assembles.GetTime followed by a fixed list of numeric
 * parameters, taking no input from Data.
 */
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.XMYS
{
    class CLOSERELAY : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            return new Data.CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(string.Format("*HQ,{0},S20,{1},1,3,10,3,5,5,3,5,3,5,3,5#", parameters.Macid, Assembles.GetTime))
            };
        }



    }
}
