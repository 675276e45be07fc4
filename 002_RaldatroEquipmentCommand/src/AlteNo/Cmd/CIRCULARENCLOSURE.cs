using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 环形围栏
    /// </summary>
    internal class CIRCULARENCLOSURE : CreateCommandAbstract
    {
        /// <summary>
        /// Circular fence; Param.Data must hold at least two comma-separated values, or str[1]
        /// throws.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            string[] str = parameters.Param.Data.Split(',');
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S21,{DateTime.Now.ToString("HHmmss")},{str[0]},{str[1]}#"),
                CanReply = Data.ReplyEnum.NO,
            };
        }

    }
}
