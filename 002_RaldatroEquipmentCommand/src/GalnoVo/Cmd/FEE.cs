/*
 * Forwards the caller's Param.Data with "#" appended, using the Assemble overload that takes 128
 * and a string, and sets respond code 0x15 without setting CanReply.
 */
using System.Collections.Generic;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.GalnoVo.Cmd
{
    /// <summary>
    /// 费用查询
    /// </summary>
    class FEE : CreateCommandAbstract
    {
        private Dictionary<string, string> Dic { get; set; }
        public FEE()
        {
            Dic = new Dictionary<string, string>();
            Dic.Add("10086", "101");
            Dic.Add("10010", "102");
        }
        public override CmdResultData Create(ParamData parameters)
        {
            string data = parameters.Param.Data;

            #region 生成指令包
            return new CmdResultData()
            {
                Data = Assembles.Assemble(128, data +"#"),
                RespondCode = new byte[] { 0x15 },
            };
            #endregion
        }
    }
}
