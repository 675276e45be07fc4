using Raldatro.EquipmentCommand.Data;
using Raldatro.EquipmentCommand.Text;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.XYHH.Cmd
{
    /// <summary>
    /// 修改中心IP
    /// 发送：SR+imei+,0,1,1,ip:port,
    ///参数:ip 远程服务器IP  port  服务端端口 IP,端口=表示关闭不操作 dns,port域名及端口号
    ///应答：OK
    /// </summary>
    class CHANGEIP : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            // Needs at least an IP and a port; fewer makes the indexing throw.
            var param = parameters.Param.GetParams();
            List<byte> byteList = new List<byte>();
            byteList.AddRange(Encoding.ASCII.GetBytes("SR" + parameters.Macid + ",0,1,1," + param[0] + ":" + param[1] + ","));
            // Every command for this make ends with CR LF.
            byteList.AddRange(new byte[] { 13, 10 });
            return new CmdResultData
            {
                Data = byteList.ToArray()
            };
        }
    }
}
