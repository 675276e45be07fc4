/*
 * Sends an LBS upload interval under AR05, parsing the parameter as an integer and writing it as
 * at least four lowercase hex digits.
 */
using Raldatro.EquipmentCommand.Data;
using System;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 设置LBS上传间隔<para></para>
    /// (ID + AR05 + [上传间隔] )<para></para>
    /// </summary>
    class EXERCISEINTERVAL : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            StringData Param = parameters.Param;
            CmdResultData result = new CmdResultData();
            // 60 becomes 003c; 70000 needs five digits, 11170.
            result.Data = Assembles.Assemble(parameters.Macid, "AR05", Int32.Parse(Param.Data).ToString("x4"));
            return result;
        }
    }
}
