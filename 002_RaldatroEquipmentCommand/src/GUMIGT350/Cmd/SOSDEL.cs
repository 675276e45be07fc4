/*
 * Builds an "SOS,D,...#" text from one to three parameters, frames it with Assembles.Assemble, and
 * expects response code 0x80.
 */
using System;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GUMIGT350.Cmd
{
    /// <summary>
    /// @SOS,D,EventNumber,MessageNumber,MAC ID#
    ///
    /// @SOS,D,1001,0000,123456#
    /// </summary>
    class SOSDEL : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var stringData = parameters.Param;

            // Param must be set; without it, an ArgumentNullException stops the build before any
            // parsing.
            if (stringData == null)
                throw new ArgumentNullException("parameters.Data 应为 StringData");

            // Parameters "1001,0000" give the text "SOS,D,1001,0000#".
            var content = stringData.GetParams();

            var size = content.Length;

            var message = "";

            // Zero or more than three parameters match no case, so message stays empty and an
            // empty text is framed.
            switch (size)
            {
                case 1:
                    // EVENTNO
                    message = string.Format("SOS,D,{0}#", content[0]);
                    break;
                case 2:
                    // EVENTNO,MESSAGENO
                    message = string.Format("SOS,D,{0},{1}#", content[0], content[1]);
                    break;
                case 3:
                    // EVENTNO,MESSAGENO,MACID
                    message = string.Format("SOS,D,{0},{1},{2}#", content[0], content[1], content[2]);
                    break;
            }
        
            return new CmdResultData()
            {
                Data = Assembles.Assemble(message),
                RespondCode = new byte[] { 0x80 }
            };
        }
    }
}
