/*
 * Sends a GPS upload interval under AR06, parsing the whole parameter string as one integer
 * written as four or more lowercase hex digits.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 设置GPS上传间隔<para></para>
	/// (ID + AR06 + [上传间隔] )
	/// </summary>
	class GPSINTERVAL : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			StringData param = parameters.Param;
			string[] datas = param.GetParams();

			CmdResultData result = new CmdResultData();
			// 30 becomes 001e.
			result.Data = Assembles.Assemble(parameters.Macid, "AR06", Int32.Parse(param.Data).ToString("x4"));
			return result;
		}
	}
}
