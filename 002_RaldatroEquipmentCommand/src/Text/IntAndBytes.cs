using System;

namespace Raldatro.EquipmentCommand.Text
{
	/// <summary>
	/// Bit and 32-bit integer byte-order helpers.
	/// </summary>
	class IntAndBytes
	{
		/// <summary>
		/// 设置位
		/// </summary>
		/// <param name="data">原始数据</param>
		/// <param name="index">第几位</param>
		/// <param name="flag">是否设置 true 设置为1 false 设置为0</param>
		public static byte Set_Bit(byte data, int index, bool flag)
		{
			// index is 1-based, from 1 to 8, counting from the least significant bit.
			if (index > 8 || index < 1)
				throw new ArgumentOutOfRangeException();

			int value;
			// Maps index to the mask 1 << (index-1): 1 gives 0x01, 2 gives 0x02, 8 gives 0x80.
			if (index < 2)
				value = index;
			else
				value = 2 << (index - 2);

			return flag ? (byte)(data | (value)) : (byte)(data & ~(value));
		}
		/// <summary>
		/// int 转换为byte[] 排序 低--高
		/// </summary>
		public static byte[] IntToBytesLowToHigh(int value)
		{
			// Little-endian: 0x12345678 becomes {78, 56, 34, 12}.
			byte[] result = new byte[4];
			result[3] = (byte)((value >> 24) & 0xFF);
			result[2] = (byte)((value >> 16) & 0xFF);
			result[1] = (byte)((value >> 8) & 0xFF);
			result[0] = (byte)(value & 0xFF);
			return result;
		}

		/// <summary>
		/// Int 转换为byte[] 排序 高--低
		/// </summary>
		public static byte[] IntToBytesHighToLow(int value)
		{
			// Big-endian: 0x12345678 becomes {12, 34, 56, 78}.
			byte[] result = new byte[4];
			result[0] = (byte)((value >> 24) & 0xFF);
			result[1] = (byte)((value >> 16) & 0xFF);
			result[2] = (byte)((value >> 8) & 0xFF);
			result[3] = (byte)(value & 0xFF);
			return result;
		}

		/// <summary>
		/// byte[] 转换为Int 排序 低---高
		/// </summary>
		public static int BytesToIntLowToHigh(byte[] data, int offset)
		{
			int value = 0;
			// Needs offset+3 to be within data, or it throws IndexOutOfRangeException.
			value = (int)((data[offset] & 0xFF)
					| ((data[offset + 1] & 0xFF) << 8)
					| ((data[offset + 2] & 0xFF) << 16)
					| ((data[offset + 3] & 0xFF) << 24));
			return value;
		}

		/// <summary>
		/// byte[] 转换为Int 排序 高---低
		/// </summary>
		public static int BytesToIntHighToLow(byte[] data, int offset)
		{
			int value = 0;
			value = (int)(((data[offset] & 0xFF) << 24)
					| ((data[offset + 1] & 0xFF) << 16)
					| ((data[offset + 2] & 0xFF) << 8)
					| (data[offset + 3] & 0xFF));
			return value;
		}
		/// <summary>
		/// 读取值位是否为为1
		/// </summary>
		/// <param name="index">第几位</param>
		/// <returns>是否为1</returns>
		public static int Get_Bit(byte byt, int index)
		{
			// Unlike Set_Bit, index is 0-based from the most significant bit: 0 reads 0x80 and 7
			// reads 0x01. The value 8 passes this check but then indexes past the end of arr.
			if (index > 8 || index < 0)
				throw new ArgumentOutOfRangeException();
			int[] arr = { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };
			return (byt & arr[index]) == arr[index] ? 1 : 0;
		}

	}
}
