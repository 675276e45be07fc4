using System.Collections.Generic;
using System.Linq;

namespace Raldatro.EquipmentCommand.Text
{
	/// <summary>
	/// Byte-array search and replace helpers.
	/// </summary>
	public class ArrayUtils
	{
		/// <summary>
		/// 替换
		/// </summary>
		/// <param name="all">总的数组</param>
		/// <param name="s">查找的数组</param>
		/// <param name="t">替换的数组</param>
		/// <returns>替换成功返回大于0的值</returns>
		public static int Replace(ref byte[] all, byte[] s, byte[] t)
		{
			// Returns 0 and leaves all untouched when the pattern is longer than the array. An
			// empty s is not guarded against.
			if (s.Length > all.Length) //使用替换的数组大于总的数组，及就算坐替换了，也不会有结果
				return 0;//直接返回

			int state = 0;//替换状态
			List<byte> all2 = new List<byte>();

			int i;//指针
			//遍历查找是否存在
			for (i = 0; i < all.Length - s.Length + 1; i++)
			{
				bool su = true;
				//查找是否等于
				for (int j = 0; j < s.Length; j++)
				{
					if (all[i + j] != s[j])
					{
						su = false;
						break;
					}
				}

				if (su)//替换成功
				{
					state++;

					all2.AddRange(t);//添加替换的元素
					// Jumps past the matched bytes; the loop's own i++ completes the step, so
					// matches never overlap.
					i += s.Length - 1;//i值加上改变的长度
				}
				else
				{
					all2.Add(all[i]);
				}
			}

			//剩下的数值
			if (i > all.Length - s.Length)
			{
				// Copies the tail bytes that the loop could not start a match at. For example,
				// with all of length 5 and s of length 2, index 4 is copied here.
				all2.AddRange(all.Skip(i).Take(all.Length - i));
			}

			all = all2.ToArray();

			return state;
		}
	}
}
