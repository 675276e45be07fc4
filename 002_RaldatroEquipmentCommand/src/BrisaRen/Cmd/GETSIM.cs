/*
 * Builds an AR17 frame by hand. It writes '(' plus the device ID plus AR17 as ASCII, then the
 * second parameter left-padded with '0' bytes to 20. Next come the first parameter and, for
 * selector 2, the device ID bytes, then 0x29.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
	///<summary>
	///查看卡号<para></para>
	///参数：ID + ’AR17’ + ‘2’ + [数据包]
	///
	///数据包：BYTE[20]
	///0x00传输字节用不到的以0输入
	///0x10 0x0XXXXXXXXXX(X为域名地址不足10位0替代，XP也用域名地址字母替代）
	///必须20位，不足前面补0
	///
	///示例：ID +’AR17’+ ‘2’ + [域名地址] + 00000000
	///解释	响应器返回SIM卡号信息
	///  
	///这是我们目前用的接口<para></para>
	///</summary>
	class GETSIM : CreateCommandAbstract
	{
		public override CmdResultData Create(ParamData parameters)
		{
			if (parameters.Param == null) throw new ArgumentNullException("parameters.Data 应为 StringData");

			string[] datas = parameters.Param.GetParams();
			List<byte> lstRet = new List<byte>();
			//写入命令 
			lstRet.AddRange(Encoding.ASCII.GetBytes(String.Format("({0}AR17", parameters.Macid)));

			// 补足02 - 20 个字节
			int j = 20 - datas[1].Length;
			//前置补0
			for (int i = 0; i < j; i++)
			{
				// For datas[1] = 12345 this adds fifteen '0' bytes. A value of 20 or more
				// characters gets no padding and is sent whole.
				lstRet.Add(0x30);
			}
			lstRet.AddRange(Encoding.ASCII.GetBytes(datas[1]));
			// The selector comes after the padded field, not before it.
			lstRet.AddRange(Encoding.ASCII.GetBytes(datas[0]));
			switch (datas[0])
			{
				case "2":
					lstRet.AddRange(Assembles.StringToByte(parameters.Macid));
					break;
			}

			lstRet.Add(0x29);
			CmdResultData result = new CmdResultData();
			result.Data = lstRet.ToArray();
			result.CanReply = EquipmentCommand.Data.ReplyEnum.NO;
			return result;
		}

	}
}
