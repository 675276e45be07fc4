/*
 * Builds a TTS frame from a mode code and a message: the message is turned to hex through ToUCS2
 * and BinaryToHex, and the code picks the number after the UTC time stamp.
 */
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Exterd;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    using Raldatro.EquipmentCommand.Text;

    /// <summary>
    /// 语音报警
    /// </summary>
    class VOICE_REPORT_SET : CreateCommandAbstract
    {

        public override CmdResultData Create(ParamData parameters)
        {
            var text = string.Empty;
            // The count of 2 keeps later commas inside the message, so SF,a,b gives SF and a,b;
            // input with no comma makes param[1] throw.
            var param = parameters.Param.Data.Split(new[] { ',' }, 2);
            var str = AscStr.BinaryToHex(param[1].ToUCS2());

            switch (param[0])
            {
                case "SF":
                    // The length field is half the hex string's length, so eight hex characters
                    // give 4.
                    text = string.Format("*HQ,{0},TTS,{1},0,{2},{3}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"), str.Length / 2, str);
                    break;
                case "CF":
                    text = string.Format("*HQ,{0},TTS,{1},1,{2},{3}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"), str.Length / 2, str);
                    break;
                case "ZD":
                    text = string.Format("*HQ,{0},TTS,{1},2,{2},{3}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"), str.Length / 2, str);
                    break;
                case "KM":
                    text = string.Format("*HQ,{0},TTS,{1},3,{2},{3}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"), str.Length / 2, str);
                    break;
                case "FF":
                    text = string.Format("*HQ,{0},TTS,{1},4,{2},{3}#", parameters.Macid, DateTime.UtcNow.ToString("HHmmss"), str.Length / 2, str);
                    break;
                // Other codes leave text empty, so Data comes back as an empty array.
                default:

                    break;
            }
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes(text),
                CanReply = ReplyEnum.NO
            };
        }
    }
}
