/*
 * Adds an SOS number. MT2535 devices get an SMS text "SOS,a,<data>", and all others get keyword
 * SOS with the data unchanged.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class SOSADD : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macname = parameters.GetExtend("MacName");
            string data = parameters.Param.Data;

            // Example: data "12345" becomes "SOS,a,12345" for MT2535 only. The name comparison is
            // exact and case-sensitive.
            if (macname == "MT2535")
            {
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", string.Format("SOS,a,{0}", data))
                };
            }
            else
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SOS", parameters.Param.Data)
                };

        
        }
    }
}
