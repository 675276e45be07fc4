using Raldatro.EquipmentCommand.Data;
using System;
using System.Text;

namespace Raldatro.EquipmentCommand.VK.Cmd
{
    /// <summary>
    /// 设置中心号码  *MG2500 or *VK2500#
    /// http://www.vkgps.com/
    /// </summary>
    class CENTER:CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var type = "MG";
            if (parameters.GetExtend("MacName") == "VK") type = "VK";
            // Any length other than 11 throws; a null Data throws a NullReferenceException first.
            if (parameters.Param.Data.Length != 11) throw new ArgumentNullException("请输入11有效的手机号码！");
            return new CmdResultData
            {
                Data = Encoding.ASCII.GetBytes("*" + type + "2011AA(1" + parameters.Param.Data + ")#"),
            };
        }
    }
}
