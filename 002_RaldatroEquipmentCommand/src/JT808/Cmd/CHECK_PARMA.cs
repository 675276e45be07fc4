/*
 * Sends a query for one parameter under 0x07 0xD2. The body is 01 03 followed by the parameter ID,
 * which comes from the first item of Param.GetParams().
 */
using Raldatro.EquipmentCommand.Data;
using System.Collections.Generic;

namespace Raldatro.EquipmentCommand.JT808.Cmd
{
    /// <summary>
    /// 查询/设置参数
    /// </summary>
    class CHECK_PARMA : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            var checkPar = parameters.Param.GetParams();
            // byte.Parse limits the ID to 0–255 and throws on anything else, including text or an
            // empty item.
            var paramId = byte.Parse(checkPar[0]);

            List<byte> tempData = new List<byte>();
            tempData.AddRange(new byte[] { 0X01, 0X03 });
            tempData.Add(paramId);

            Dictionary<string, string> ext = new Dictionary<string, string>();
            ext.Add("IsRepeat", "123");
            ext.Add("Cache", "25");

            CmdResultData result = new CmdResultData();
            result.ExtData = ext;//扩展参数
            result.CanReply = ReplyEnum.YES;
            // The parameter ID is appended to the response code, so the awaited reply matches this
            // exact query. For example, ID 5 gives 07 D3 81 03 05.
            result.RespondCode = new byte[] { 0X07, 0XD3, 0X81, 0X03, paramId };

            result.Data = Assembles.Assemble(parameters.Macid, new byte[] { 0x07, 0xD2 }, tempData);
            return result;
        }
    }
}
