using System;

namespace Raldatro.EquipmentCommand.Exterd
{
    /// <summary>
    /// 数值与字节数组转换
    /// </summary>
    public static class BinaryExtend
    {
        /// <summary>
        /// 数值转字节数组（short/ushort/int/uint/long/ulong）
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="littleEndian">true:低位在前；false:高位在前</param>
        public static byte[] ToBinary<T>(this T value, bool littleEndian) where T : struct
        {
            byte[] bytes;
            object v = value;
            if (v is short) bytes = BitConverter.GetBytes((short)v);
            else if (v is ushort) bytes = BitConverter.GetBytes((ushort)v);
            else if (v is int) bytes = BitConverter.GetBytes((int)v);
            else if (v is uint) bytes = BitConverter.GetBytes((uint)v);
            else if (v is long) bytes = BitConverter.GetBytes((long)v);
            else if (v is ulong) bytes = BitConverter.GetBytes((ulong)v);
            else throw new NotSupportedException(typeof(T).FullName);
            if (BitConverter.IsLittleEndian != littleEndian)
                Array.Reverse(bytes);
            return bytes;
        }

        /// <summary>
        /// 字符串转 UCS2 编码（UTF-16 高位在前）
        /// </summary>
        public static byte[] ToUCS2(this string value)
        {
            return System.Text.Encoding.BigEndianUnicode.GetBytes(value);
        }
    }
}
