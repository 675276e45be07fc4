/*
 * Maps the parameter "1", "2" or "3" to content 0x09 followed by that number, and sends it with id
 * 135.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 模式切换 
    /// </summary>
    internal class MODESWITCH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // The content starts empty, so any other value, including an empty string or null,
            // falls through and produces a frame with no content and length 18 instead of
            // throwing.
            byte[] parameterArray = new byte[] { };

            var a = parameters.Param.Data;

            // Matching is by exact string, so " 1" or "01" do not match.
            switch (a)
            {
                case "1":
                    parameterArray = new byte[] { 0x09, 0x01 };
                    break;

                case "2":
                    parameterArray = new byte[] { 0x09, 0x02 };
                    break;

                case "3":
                    parameterArray = new byte[] { 0x09, 0x03 };
                    break;

                default:
                    break;
            }


            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 135, parameterArray)
            };
        }
    }
}
