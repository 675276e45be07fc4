/*
 * Sends AR16 with each comma- or space-separated time as four digits, joined by single spaces.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class ALARMCLOCKSET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string time = "";
            string[] vs = parameters.Param.Data.Replace(",", " ").Split(' ');

            foreach (var item in vs)
            {
                if (item == "")
                {
                    time += " 0000";
                }
                else
                {
                    // "7:30,18:05" gives "0730 1805". An empty field, as in "7:30,,9:00", becomes
                    // 0000, and Substring(1) drops the leading space.
                    time = time + " " + item.Replace(":", "").PadLeft(4, '0');
                }
            }

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AR16", time.Substring(1))
            };
        }
    }
}
