/*
 * Returns the fixed text NMOD,123456# on every call. parameters, including the device id, is
 * ignored, and reply settings stay at their defaults.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 恢复默认出厂格式
    /// </summary>
    class DEFAULT_MODE : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var text = $"NMOD,123456#";
            return new CmdResultData() { Data = Encoding.ASCII.GetBytes(text) };
        }
    }
}
