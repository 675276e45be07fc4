/*
 * Sends the bare AP07 command, with no payload, to the device in parameters.Macid. The other
 * result fields are left at their defaults.
 */
using Raldatro.EquipmentCommand.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
  /// <summary>
  /// 获取ICCID
  /// </summary>
    class GETICCID:CreateCommandAbstract
    {
        /// <summary>
        /// 获取ICCID
        /// 参数：ID + ’AP07’ 
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, "AP07");
            return result;
        }
    }
}
