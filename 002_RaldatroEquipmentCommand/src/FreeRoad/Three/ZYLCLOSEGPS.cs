/*
 * Holds the FreeRoad ZYL command builders. Each Create wraps a fixed code, sometimes followed by
 * parameter text, into a frame from AssemblesThree.Assemble with the device id. Builders that take
 * a value left-pad Param.Data with zeros to two characters through their own identical GetValue
 * copies. The pass-through and upgrade builders append Param.Data as given, and ZYLREGULARLY picks
 * its code from the first character of Param.Data. Only Data is set on the returned results.
 */
using System.Collections.Generic;
using System.Linq;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.FreeRoad.Three
{
    class ZYLCLOSEGPS : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends code "040027" followed by the padded value, so "1" gives "04002701".
            var data = GetValue(parameters.Param.Data, 2);
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "040027", data)
            };
        }

        /// <summary>
        /// Left-pads data with '0' up to digit characters. With digit 2, "1" becomes "01" and ""
        /// becomes "00". "123" stays "123", because the loop does not run when data is already long
        /// enough. A null data throws at data.Length.
        /// </summary>
        public static string GetValue(string data, int digit)
        {
            var list = new List<string>();
            for (int i = 0; i < digit - data.Length; i++)
            {
                list.Add("0");
            }
            list.Add(data);
            return string.Join("", list.ToArray());
        }
    }

    //在线
    class ZYLONlINE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends code "040010" with no content, so Param.Data is not read.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "040010")
            };
        }
    }
    //远程百叶窗
    class ZYLCENTRALCOMMAND : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Code "040011" followed by the padded value.
            var data = GetValue(parameters.Param.Data, 2);
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "040011", data)
            };
        }
        public static string GetValue(string data, int digit)
        {
            var list = new List<string>();
            for (int i = 0; i < digit - data.Length; i++)
            {
                list.Add("0");
            }
            list.Add(data);
            return string.Join("", list.ToArray());
        }
    }
    //安防设置开
    class ZYLSAFEON : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends "03000E", the same code SAFEON gives through the other assembler.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "03000E")
            };
        }
    }
    //安防设置关
    class ZYLSAFEOFF : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends "03000F", the same code SAFEOFF gives through the other assembler.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "03000F")
            };
        }
    }
    //通用控制
    class ZYLOPENORCLOSERELAY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Code "030202" plus the padded value. With "1" the command text is "03020201", the
            // same text OPENRELAY sends.
            var data = GetValue(parameters.Param.Data, 2);
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "030202", data)
            };
        }
        public static string GetValue(string data, int digit)
        {
            var list = new List<string>();
            for (int i = 0; i < digit - data.Length; i++)
            {
                list.Add("0");
            }
            list.Add(data);
            return string.Join("", list.ToArray());
        }
    }
    //远程启动
    class ZYLREMOTEBOOT : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Code "040013" followed by the padded value.
            var data = GetValue(parameters.Param.Data, 2);
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "040013", data)
            };
        }
        public static string GetValue(string data, int digit)
        {
            var list = new List<string>();
            for (int i = 0; i < digit - data.Length; i++)
            {
                list.Add("0");
            }
            list.Add(data);
            return string.Join("", list.ToArray());
        }
    }
    //透传转发
    class ZYLPASSTHROUGH : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Appends Param.Data after "0400150001" with no padding or checks, so the caller must
            // supply the forwarded text in its final form.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "0400150001", parameters.Param.Data)
            };
        }
    }
    //读取参数
    class ZYLPARAM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Code "040016" with no content.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "040016")
            };
        }
    }
    //检修模式
    class ZYLREPAIRMODLE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Code "040017" followed by the padded value.
            var data = GetValue(parameters.Param.Data, 2);
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "040017", data)
            };
        }
        public static string GetValue(string data, int digit)
        {
            var list = new List<string>();
            for (int i = 0; i < digit - data.Length; i++)
            {
                list.Add("0");
            }
            list.Add(data);
            return string.Join("", list.ToArray());
        }
    }
    //机器复位
    class ZYLRESET : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Sends the fixed text "0400180101"; parameters are not read.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "0400180101")
            };
        }
    }
    //常规参数
    class ZYLREGULARLY : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var paramdata = parameters.Param.Data;
            // Everything after the first character becomes timedata. An empty Param.Data makes
            // Substring(1) throw ArgumentOutOfRangeException.
            var timedata = paramdata.Substring(1);

            // "2" sends "04001902" followed by timedata. "3" sends "04001903" and ignores
            // timedata. "1" and any other first character fall through.
            switch (paramdata.Substring(0, 1))
            {
                case "1":
                    break;
                case "2":
                    return new CmdResultData()
                    {
                        Data = AssemblesThree.Assemble(parameters.Macid, "04001902", timedata)
                    };
                case "3":
                    return new CmdResultData()
                    {
                        Data = AssemblesThree.Assemble(parameters.Macid, "04001903")
                    };
            }

            // Callers get null instead of a result for "1" or for an unrecognised first character.
            return null;
        }
        public static string GetValue(string data, int digit)
        {
            var list = new List<string>();
            for (int i = 0; i < digit - data.Length; i++)
            {
                list.Add("0");
            }
            list.Add(data);
            return string.Join("", list.ToArray());
        }
    }
    //设备内部温度
    class ZYLDEVICETEMPERATURE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Fixed text "04001A01"; no parameters are read.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "04001A01")
            };
        }
    }
    //设备硬件软件版本
    class ZYLDEVICEEDITION : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Fixed text "04001B01"; no parameters are read.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "04001B01")
            };
        }
    }
    //关闭此报警
    class ZYLCLOSETHISALARM : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Fixed text "03020100"; no parameters are read.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "03020100")
            };
        }
    }
    //升级指令
    class ZYLUPGRADE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Code "040025" followed by Param.Data exactly as given, without padding.
            return new CmdResultData()
            {
                Data = AssemblesThree.Assemble(parameters.Macid, "040025", parameters.Param.Data)
            };
        }
    }
}
