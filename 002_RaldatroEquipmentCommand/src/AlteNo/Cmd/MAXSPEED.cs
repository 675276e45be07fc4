using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// Builds the max-speed command; the packet header and command code depend on the device model
    /// name.
    /// </summary>
    internal class MAXSPEED : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // Only these model names get the *ZJ S14 form with the fixed trailing fields 0,1,1;
            // every other model falls to *HQ S33.
            if (MacName == "三合一主机" ||
                MacName == "免接线型" ||
                MacName == "大巨无霸" ||
                MacName == "S主机" ||
                MacName== "防拆机" ||
                MacName=="防扫描" ||
                MacName == "断电型" ||
                MacName == "新小S主机" ||
                MacName == "小无线" )//设备类型
            {
                // Time is local HHmmss; Param.Data is inserted unchanged, so 50 gives
                // *ZJ,id,S14,hhmmss,50,0,1,1#.
                string str = $"*ZJ,{parameters.Macid},S14,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data},0,1,1#";//*ZJ,352886,S14,1106371,50,0,1,1#
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(str),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO
                };
            }
            else
            {
                string str = $"*HQ,{parameters.Macid},S33,{DateTime.Now.ToString("HHmmss")},{parameters.Param.Data}#";
                return new CmdResultData
                {
                    Data =Encoding.ASCII.GetBytes(str),//字符串转化为数组
                    CanReply = Data.ReplyEnum.NO
                };
            }

        }
    }
}
