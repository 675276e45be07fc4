using Raldatro.EquipmentCommand.Data;
using System.Security.AccessControl;
using System.Text;
using System;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Always uses the ZJ header regardless of the manuId passed in.
    /// </summary>
    internal class OPENRELAYNEW : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public OPENRELAYNEW(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
           


            // The S4 parameter is fixed at 0000 and the time is local HHmmss; no reply is
            // expected.
            return new CmdResultData
            {
                //;协议卡
                //*ZJ，352885，S4，040103，0000#
                Data = Encoding.ASCII.GetBytes($"*ZJ,{parameters.Macid},S4,{DateTime.Now.ToString("HHmmss")},0000#"),//*ZJ,2622343330,S4,154739,0000#
                CanReply = Data.ReplyEnum.NO,
               
            };
        }
    }
}
