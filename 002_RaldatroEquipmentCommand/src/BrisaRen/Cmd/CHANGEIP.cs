/*
 * Turns an "ip,port" parameter into the AP03 main-IP switch command, writing the dotted address
 * and the port as fixed-width digit runs.
 */
using System;
using System.Linq;
using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 1.切换主IP<para></para>
    /// (ID +AP03+[数据包])<para></para>
    /// 数据包 ：<para></para>
    /// 外部IP:端口<para></para>
    /// </summary>
    class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {

            //分割Param数据
            string[] strs = parameters.Param.Data.Split(new char[] { ',' });

            //分割Ip
            string[] ips = strs[0].Split(new char[] { '.' });

            // Each dotted part is left-padded to three digits; a part that is already three or
            // more characters long is kept as it is.
            for (int i = 0; i < ips.Length; i++)
            {
                ips[i] = ips[i].PadLeft(3, '0');
            }

            string retStrIp = String.Join("", ips);

            //补够5位
            string prot = strs[1].PadLeft(5, '0');


            CmdResultData result = new CmdResultData();
            result.Data = Assembles.Assemble(parameters.Macid, "AP03", String.Format("{0}{1}", retStrIp, prot));

            return result;
        }
    }
}
