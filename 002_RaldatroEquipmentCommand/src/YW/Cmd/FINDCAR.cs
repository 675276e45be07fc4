using Raldatro.EquipmentCommand.Text;
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.YW.Cmd
{
    /// <summary>
    /// 寻车
    /// </summary>
    class FINDCAR : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Only the exact "CL10" is lowered; other MacName values pass through unchanged.
            var Model = parameters.GetExtend("MacName");
            string str = "";
            //YW宇卫CL12
            if (Model == "CL10") Model = "cl10";
            // With no data this sends a GTGBC command; otherwise it sends a GTABC command with the
            // data as the si value.
            if (String.IsNullOrEmpty(parameters.Param.Data))
            {
                str = "AT+GTGBC=" + Model + ",,,,,,,,,,,,,,2,5,,,,,,,,11111111111111,,,,,,,,,0,FFFF$";
            }
            else
            {

                // This branch always sends "cl10" and ignores Model.
                str = "AT+GTABC=cl10,ct:2,si:" + parameters.Param.Data + ",FFFF$";
            }
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes(str),
                CanReply = ReplyEnum.NO
            };
        }

    }

}
