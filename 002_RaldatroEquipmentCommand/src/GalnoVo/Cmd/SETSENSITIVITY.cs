/*
 * Builds a sensitivity command that passes the parameter through unchanged, prefixed "SENLEVEL,"
 * for X2 and "LEVEL," for every other model. Neither branch sets a response code or reply flag.
 */
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 报警震动灵敏度
    /// </summary>
    class SETSENSITIVITY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            // Only the exact X2 name takes the SENLEVEL form. Data "3" gives "SENLEVEL,3#" there
            // and "LEVEL,3#" elsewhere.
            if (MacName == "X2")
            {
                //AT+GTSENSITIVITY, 123456789012,SENLEVEL,1,123456#   //X2
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"SENLEVEL,{parameters.Param.Data}#")
                };
            }
            else
            {
                //AT+GTSENSITIVITY, 12345,LEVEL,1,123456#       //  T30,CT-AC
                return new CmdResultData
                {
                    Data = Assembles.Assemble($"LEVEL,{parameters.Param.Data}#")
                };
            }
        }
    }
}
