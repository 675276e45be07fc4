using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 设置管理手机号码
    /// </summary>
    internal class SETADMINPHONENUMBER : CreateCommandAbstract
    {
     
        /// <summary>
        /// Sets the admin phone numbers from comma-separated Param.Data.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            string phone = "";
            foreach (string s in parameters.Param.Data.Split(','))
            {
                // Any entry that is not exactly 11 characters becomes eleven zeros, so the slot
                // count is kept; "a,13800000000" gives ",00000000000,13800000000".
                if (s == null || s.Length != 11)
                {
                    phone += ",00000000000";
                }
                else
                {
                    phone += ("," + s);
                }
            };

            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S3,{DateTime.Now.ToString("HHmmss") + phone}#"),
                CanReply = Data.ReplyEnum.NO,
            };
        }
    }
}
