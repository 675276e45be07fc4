using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.AlteNo;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    internal class SOSADD : CreateCommandAbstract
    {
        private string ManuId { get; set; }

        public SOSADD(string manuId)
        {
            ManuId = manuId;
        }

        /// <summary>
        /// SOS number setup; the command text and reply handling depend on the model.
        /// </summary>
        public override CmdResultData Create(ParamData parameters)
        {
            string MacName = parameters.GetExtend("MacName");
            // These models use a bare SOS,A text; missing entries are padded to empty so
            // data[0..2] always exist.
            if (MacName=="TQ_XM_TAPE"||
                MacName == "fromise")
            {
                string[] strdata = parameters.Param.GetParams();
                List<string > listdata=new List<string>();
                for (int i = 0; i < 4; i++)
                {
                    // Four slots are padded but only the first three are formatted; the fourth is
                    // never sent.
                    if (i >= strdata.Length) { listdata.Add("");} else { listdata.Add(strdata[i]);}
                }
                string[] data=listdata.ToArray();
                return new CmdResultData
                {
                    Data = Encoding.ASCII.GetBytes(string.Format("SOS,A,{0},{1},{2}#", data[0], data[1], data[2])),//字符串转化为数组
                  
                };
            }
            else
            {
                if (MacName=="HZWY_TQ")
                {
                    var hzParams = parameters.Param.GetParams();
                    return new CmdResultData
                    {
                        Data =Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S71,{DateTime.Now.ToString("HHmmss")},02,{hzParams[0]},{hzParams[1]}#")
                        //总参数 长度是88 一般的设备会报参数错误
                    };
                }
                // Empty entries are removed, so "a,,b" joins to "a,b".
                string[] strdata = parameters.Param.Data.Split(',');
                List<string> listdata = new List<string>();
                strdata.ToList().ForEach(s =>
                {
                    if (!string.IsNullOrEmpty(s))
                    {
                        listdata.Add(s);
                    }
                });
                string data = string.Join(",", listdata.ToArray());
                if (MacName == "P4"
                    || MacName == "P5"
                    || MacName == "N1"
                    || MacName == "N2"
                    || MacName == "N3"
                    || MacName == "N5"
                    || MacName == "C7"
                    || MacName == "C8"
                    || MacName == "X5"
                    || MacName == "M1"
                    || MacName == "M2"
                    || MacName == "M3"
                    || MacName == "F1"
                    || MacName == "F2"
                )
                {
                    // These models wrap the joined list in (SOS,A,...) and expect a reply
                    // containing S60.
                    return new CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S60,{Assembles.GetTime},(SOS,A,{data})#"),
                        CanReply = Data.ReplyEnum.YES,
                        RespondCode = Encoding.ASCII.GetBytes("S60")
                    };
                }
                else if(MacName=="AK6")
                {
                    // AK6 and the fallback send the raw Param.Data, not the filtered list.
                    return new CmdResultData
                    {
                        Data = Encoding.ASCII.GetBytes($"*{ManuId},{parameters.Macid},S71,{Assembles.GetTime},02,{parameters.Param.Data}#"),
                        CanReply = Data.ReplyEnum.NO,
                    };
                
                }
                else
                { return new CmdResultData
                    {
                        Data =Encoding.ASCII.GetBytes(string.Format("*{0},{1},S71,{2},02,{3}#", ManuId, parameters.Macid, Assembles.GetTime, parameters.Param.Data)),
                    };
                }

            }
        }
    }
}
