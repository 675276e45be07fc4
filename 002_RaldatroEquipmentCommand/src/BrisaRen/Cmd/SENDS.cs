/*
 * Builds an AV09 string from eight comma-separated values with colons removed; the time fields
 * from the third onward are padded to four digits.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 授权管理指令
	/// (ID + AV09.Data + [数据包] )
	/// 鸣笛和闪灯操作
	/// </summary>
	class SENDS : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			bool yes = true;
			string[] datas = parameters.Param.Data.Replace(":", "").Split(',');
			for (int i = 0; i < datas.Length; i++)
			{
				if (datas[i] == "")
				{
					datas[i] = "0000";
				}
				else if (datas[i] == "0000")
				{
					// Even positions map 0000 to 0001 and odd ones to 2359, since the flag flips
					// on every pass; empty entries become 0000.
					datas[i] = yes ? "0001" : "2359";
				}
				yes = !yes;
				if (i > 1) datas[i] = datas[i].PadLeft(4, '0');
			}
            string str = String.Format("AV09{0}{1}3on:{2}off:{3}on:{4}off:{5}on:{6}off:{7}", datas[0], datas[1], datas[2], datas[3], datas[4], datas[5], datas[6], datas[7]);

            return new CmdResultData()
			{
				Data = Assembles.Assemble(parameters.Macid, str)
            };
		}
	}
}
