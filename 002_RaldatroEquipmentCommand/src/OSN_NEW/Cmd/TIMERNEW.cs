/*
 * Divides the parameter by ten, rounds down, and writes it as three digits, so "125" gives
 * "123456M,012". A reply with code 0x66 is expected only when MacName is "P20".
 */
using System;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.OSN_NEW.Cmd
{
    class TIMERNEW : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string ct = ((int)Math.Floor(int.Parse(parameters.Param.Data) / 10.0)).ToString("D3");
            string macName = parameters.GetExtend("MacName");
            if (macName == "P20")
            {
                CmdResultData cmdResult=new CmdResultData();
                cmdResult.Data=Encoding.ASCII.GetBytes(string.Format("123456{0}{1}", "M,", ct));
                cmdResult.CanReply=ReplyEnum.YES;
                cmdResult.RespondCode= new byte[] { 0x66 };
                return cmdResult;
            }
            else
            {
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(string.Format("123456{0}{1}", "M,", ct)),
                    CanReply = ReplyEnum.NO
                };
            }
            
        }
    }
}
