/*
 * Builds an SOS delete command from one to three parameter values, framed with response code 0x80,
 * and replies are allowed.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVoOld2.Cmd
{
    /// <summary>
    /// 删除SOS号码
    /// 规格：SOS,D,iIndex,strSN#
    /// 举例:SOS,D,0#
    /// </summary>
    class SOSDEL: CreateCommandAbstract
    {
        /// <summary>
        /// 创建指令
        /// </summary>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            string[] arr = parameters.Param.GetParams();
            int leng = arr.Length;
            string param = "";
            // Each count from 1 to 3 places that many values after "SOS,D,". For example, "0"
            // gives "SOS,D,0#". Zero values or more than three leave param empty, so an empty text
            // is framed.
            switch (leng)
            {
                case 1 :
                    param = string.Format("SOS,D,{0}#",arr[0]);
                    break;
                case 2:
                    param = string.Format("SOS,D,{0},{1}#", arr[0], arr[1]);
                    break;
                case 3 :
                    param = string.Format("SOS,D,{0},{1},{2}#", arr[0], arr[1], arr[2]);
                    break;
            }
            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(param);
            result.RespondCode = new byte[] { 0x80 };
            result.CanReply = ReplyEnum.YES;
            return result;
        }
    }
}
