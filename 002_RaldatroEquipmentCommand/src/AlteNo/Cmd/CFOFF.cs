/*
 * Builds an S6 frame for the device from Assembles.GetTime and two fixed 1 fields. Param is never
 * read, so the command needs no argument, and reply settings keep their defaults.
 */
using Raldatro.EquipmentCommand.Data;
using System.Text;

namespace Raldatro.EquipmentCommand.AlteNo.Cmd
{
    /// <summary>
    /// 一键寻车
    /// </summary>
    class CFOFF : CreateCommandAbstract
    {
        /// <summary>
        /// 一键寻车
        /// <para>无参数</para>
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public override CmdResultData Create(ParamData parameters)
        {
            return new CmdResultData()
            {
                Data = Encoding.ASCII.GetBytes($"*HQ,{parameters.Macid},S6,{Assembles.GetTime},1,1#"),
            };
        }
    }
}
