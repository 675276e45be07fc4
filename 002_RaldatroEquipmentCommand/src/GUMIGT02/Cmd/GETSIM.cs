/*
 * Builds a message of "ADDRESS&&", the bracketed MAC id through AscStr.GetUnicode, "&&", the ASCII
 * content padded with zero bytes to 21, then "##". It frames this with AssembleSim as type 0x17.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.GUMIGT02.Cmd
{
    class GETSIM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var stringData = parameters.Param;

            if (stringData == null)
                throw new ArgumentNullException("parameters.Data 应为 StringData");
            
            var content = stringData.Data;

            var msg = new List<byte>();

            msg.AddRange(Encoding.ASCII.GetBytes("ADDRESS&&"));
            msg.AddRange(AscStr.GetUnicode(string.Format("[{0}]", parameters.Macid)));

            msg.AddRange(Encoding.ASCII.GetBytes("&&")); 
            var data = Encoding.ASCII.GetBytes(content);

            msg.AddRange(data);

            // Content shorter than 21 bytes is padded, so "ABC" gets 18 zeros. Longer content is
            // kept whole, because a negative count skips the loop.
            var leng = 21 - data.Length;
            for (int i = 0; i < leng; i++)
            {
                msg.Add(0);
            }

            msg.AddRange(Encoding.ASCII.GetBytes("##")); 

            return new CmdResultData()
            {
                Data = Assembles.AssembleSim(0x17, msg)
            };
        }
    }
}
