/*
 * Sends a one-byte query selector in a frame with id 139 (0x8B). A parameter from "1" to "9"
 * becomes the byte with that value.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 多参数查询
    /// </summary>
    internal class PASSQUERY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            // The content stays empty for any other text, such as "10", "0" or " 3", so the frame
            // then has no content and a length of 18.
            byte[] parameterArray = new byte[] { };

            var a = parameters.Param.Data;

            // Matching is by exact string and the mapping is one to one, so "7" gives 0x07. The
            // nine cases together act like parsing a single digit from 1 to 9.
            switch (a)
            {
                case "1":
                    parameterArray = new byte[] { 0x01 };
                    break;

                case "2":
                    parameterArray = new byte[] { 0x02 };
                    break;

                case "3":
                    parameterArray = new byte[] { 0x03 };
                    break;

                case "4":
                    parameterArray = new byte[] { 0x04 };
                    break;

                case "5":
                    parameterArray = new byte[] { 0x05 };
                    break;

                case "6":
                    parameterArray = new byte[] { 0x06 };
                    break;

                case "7":
                    parameterArray = new byte[] { 0x07 };
                    break;

                case "8":
                    parameterArray = new byte[] { 0x08 };
                    break;

                case "9":
                    parameterArray = new byte[] { 0x09 };
                    break;

                default:
                    break;
            }

            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, 139, parameterArray)
            };
        }
    }
}
