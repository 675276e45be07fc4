/*
 * Maps Param.Data to an UPLOAD body: "1" gives 60, "2" gives 600, and anything else gives 3600.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.ThreeTongchuang.Cmd
{
    class MODESWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var data = parameters.Param.Data;
            if (data == "1")
            {
                // For Macid "123" this yields "[3G*123*0009*UPLOAD,60]", since 6+1+2 is 9.
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "UPLOAD", "60")
                };
            }
            else if (data == "2")
            {
                return new CmdResultData
                {
                    Data = Assembles.Assemble(parameters.Macid, "UPLOAD", "600")
                };
            }
            // Empty, "0" or any unlisted value lands here.
            return new CmdResultData
            {
                Data = Assembles.Assemble(parameters.Macid, "UPLOAD", "3600")
            };
        }
    }
}
