using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	/// <summary>
	/// 设置大屏显示内容<para></para>
	/// ID+"AY01"+BYTE[]{显示类型(0,1,2,3),闪烁类型(0,1),电量：[3、2Bit]开机动画:0001，闪烁次数[1、0Bit]循环次数1....]
	/// </summary>
	class GAMER : CreateCommandAbstract
	{
		/// <summary>
		/// The frame is built by hand as '(' + ID + "AY01" + 3 raw bytes + ')', without Assemble.
		/// </summary>
		public override CmdResultData Create(ParamData parameters)
		{
			//获取参数
			string[] datas = parameters.Param.GetParams();
			List<byte> lstRet = new List<byte>();
			byte[] argsData = new byte[3];
			argsData[0] = byte.Parse(datas[0]);
			argsData[1] = byte.Parse(datas[1]);
			argsData[2] = byte.Parse(datas[2]);

			// The third byte is ((second << 2) | third) + 1. For example, inputs 1,1,4 give (4 |
			// 4) + 1 = 5. The second byte is then forced to 1.
			argsData[2] = (byte)(((argsData[1] << 2) | argsData[2]) + 1);
			argsData[1] = 1;
			lstRet.AddRange(Encoding.ASCII.GetBytes(String.Format("({0}AY01", parameters.Macid)));
			lstRet.AddRange(argsData);
			lstRet.Add(0x29);

			return new CmdResultData()
			{
				Data = lstRet.ToArray()
			};
		}
	}
}
