/*
 * Builds a GT350 SOS add command that carries up to three numbers taken from the parameter list,
 * with response code 0x80.
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.GUMIGT350.Cmd
{
    /// <summary>
    /// 增加SOS号码，可以同时增加3个SOS号码
    /// 规格：SOS,A,号码1,号码2,号码3#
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
            string[] arr =parameters.Param.GetParams();
            List<string> param = new List<string>();
        
            int c1 = arr.Length;
            // Pads the list to four entries with empty strings, so the format below can index
            // slots 0 to 2 even when fewer values arrive. Values after the fourth are dropped.
            for(int i =0 ;i<4;i++)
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
            string[] param1 = param.ToArray();
			    CmdResultData result = new CmdResultData();
				// Only the first three slots are sent. For example, the input "a" gives
				// "SOS,A,a,,#".
				result.Data = Assembles.Assemble(string.Format("SOS,A,{0},{1},{2}#", param1[0], param1[1], param1[2]));
				result.RespondCode = new byte[] { 0x80 };
				return result;
        }
    }
}
