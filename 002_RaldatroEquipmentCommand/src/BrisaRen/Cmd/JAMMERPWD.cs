/*
 * Sends the caller's parameter string as the AV06 payload and leaves CanReply at its default;
 * SHOUTDOWN sends the same code with no payload.
 */
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 声光报警器开关
	/// (ID + AV06 +数据1)
	/// </summary>
	class JAMMERPWD : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
            StringData param = parameters.Param;
            return new CmdResultData()
            {
                Data = Assembles.Assemble(parameters.Macid, "AV06", param.Data)
            };
        }
    }
}
