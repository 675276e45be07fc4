/*
 * Builds the positioning-interval frame for DD01 devices only. The NXT tag is followed directly by
 * Param.Data with no time field, and no reply is expected.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    class GPSINTERVAL:CreateCommandAbstract
    {
        private string ManuId { get; set; }

        /// <summary>
        /// 定位间隔
        /// </summary>
        /// <param name="manuId">char（3）:ZD 或者 HQ</param>
        public GPSINTERVAL(string manuId)
        {
            ManuId = manuId;
        }

        public override CmdResultData Create(ParamData parameters)
        {
            var MacName = parameters.GetExtend("MacName");
            switch (MacName)
            {
                case "DD01":
                    var text = $"*HQ,{parameters.Macid},NXT,{parameters.Param.Data}#";
                    return new CmdResultData() { Data = Encoding.ASCII.GetBytes(text), CanReply = ReplyEnum.NO };
                // Every other MacName, including null, throws NotSupportedException, so this
                // command must only be chosen for DD01.
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
