/*
 * Chooses the record command by the MacName extension: an SMS "record,1,<n>" text for MT2535, a
 * HANDREC keyword with a number for HL_3G, and "TK,REC" for every other name.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class REC : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string macname = parameters.GetExtend("MacName");

            if (macname == "MT2535")
            {
                // Integer division by 60 truncates, so "125" gives 2 and "59" gives 0. Non-numeric
                // data throws FormatException.
                var time = int.Parse(parameters.Param.Data) / 60;
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "SMS", "record,1," + time)
                };
            }
            else if(macname == "HL_3G")
            {
                // Param.Data is parsed and printed again, so "007" is sent as 7, and non-numeric
                // data throws.
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, $"HANDREC,{ int.Parse(parameters.Param.Data)}")
                };
            }
            else
                return new CmdResultData()
                {
                    Data = Assembles.Assemble(parameters.Macid, "TK,REC")
                };
        }
    }
}
