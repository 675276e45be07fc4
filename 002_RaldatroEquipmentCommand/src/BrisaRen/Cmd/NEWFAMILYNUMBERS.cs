using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 亲情号码修改<para></para>
    /// ID + AP36 + [数据包]<para></para>
    /// 数据包<para></para>
    /// 亲情号码1<para></para>
    /// 11Byte 亲情号码当位置不足11位前置方式补0<para></para> 
    /// 亲情号码2<para></para>
    /// 11BYTE<para></para> 
    /// 亲情号码3<para></para>
    /// 11BYTE<para></para> 
    /// </summary>
    class NEWFAMILYNUMBERS : CreateCommandAbstract
    {
        /// <summary>
        /// Each comma-separated number of up to 11 characters is left-padded with zeros to 11. Any longer entry is replaced
        /// by eleven zeros to keep its slot.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            string retStr = "";
            string[] strs = parameters.Param.Data.Split(',');
            foreach (string s in strs)
            {
                if (s.Length <= 11)
                {
                    retStr = retStr + s.PadLeft(11, '0') + ",";
                }
                else
                {
                    retStr += "00000000000,";
                }
            }

            // Drops the trailing comma. Empty data still yields one all-zero entry, because Split
            // returns one empty string.
            retStr = retStr.Remove(retStr.Length - 1, 1);
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AP36", retStr),
                CanReply = ReplyEnum.YES
            };
        }
    }
}
