/*
 * Builds an SOS add command that sends the first four parameter values as comma-separated fields,
 * framed with response code 0x80, and replies are allowed.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 增加SOS号码，可以同时增加3个SOS号码
    /// 规格：SOS,A,号码1(iIndex1),号码2(strSN1),号码3(iIndex2),号码4(strSN2)#
    /// 举例:SOS,A,号码1#
    /// </summary>
    class SOSADD : CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(Data.ParamData parameters)
        {
            string[] arr = parameters.Param.GetParams();
            List<string> param = new List<string>();

            int c1 = arr.Length;
            // Pads the list to exactly four entries with empty strings and drops any values after
            // the fourth.
            for (int i = 0; i < 4; i++)
            {
                if (i < c1)
                {
                    param.Add(arr[i]);
                }
                else
                {
                    param.Add("");
                }
            }
            // All four slots are always joined. For example, the input "a" gives "SOS,A,a,,,#",
            // and "1,a,2,b" gives "SOS,A,1,a,2,b#".
            string param1 = string.Join(",", param);
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(string.Format("SOS,A,{0}#",param1 ));
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
