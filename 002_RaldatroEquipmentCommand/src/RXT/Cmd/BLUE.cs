/*
 * Builds a 0x86 frame whose content is three fixed bytes followed by the six-character parameter
 * in ASCII.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Text;

namespace Raldatro.EquipmentCommand.RXT.Cmd
{
    /// <summary>
    /// 激活蓝牙密码
    /// </summary>
    internal class BLUE : CreateCommandAbstract
    {
        /// <summary>
        /// 激活蓝牙密码		
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            var param = parameters.Param.Data;
            // Any length other than six throws before any bytes are built.
            if (param.Length != 6) throw new Exception("蓝牙密码必须为6位");          
            //指令
            var list = new List<byte>();
             // The third fixed byte, 0x06, equals the enforced length, so the text always fills
             // exactly six bytes after it.
             list.AddRange( new byte[] { 0x01, 0x13, 0x06} );
            list.AddRange( Encoding.ASCII.GetBytes(param) );

            return new CmdResultData() { Data = Assembles.Assemble(parameters.Macid, 0x86, list.ToArray()) };
        }
    }
}
