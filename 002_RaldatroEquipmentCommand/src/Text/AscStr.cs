using System;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.Text
{
    /// <summary>
    /// Stateless static helpers that convert between strings, byte arrays and hex or decimal text,
    /// cut byte ranges out of buffers, and escape or restore low control characters as hex
    /// character references.
    /// </summary>
    public class AscStr
    {
        /// <summary>
        /// 将字符串转为Unicode字符
        /// </summary>
        /// <param name="coutext">字符串</param>
        /// <returns>BYTE</returns>
        public static byte[] GetUnicode(string coutext)
        {
            byte[] strRe = Encoding.Unicode.GetBytes(coutext);
            for (int i = 0; i < strRe.Length - 1; i++)//IL指令的操作数是little-endian,即低位在前，高位在后
            {
                // Encoding.Unicode yields UTF-16 little-endian, so swapping each pair that holds a
                // nonzero byte, then skipping its second byte, puts the high byte first; "A" gives
                // 41 00, returned as 00 41.
                if (strRe[i] != 0 || strRe[i + 1] != 0)
                {
                    byte temp = strRe[i];
                    strRe[i] = strRe[i + 1];
                    strRe[i + 1] = temp;
                    i++;
                }
            }
            return strRe;
        }

        public static string AscToHexString(string str)
        {
            string HEX = "";
            // Each char becomes its code in at least two uppercase hex digits, so "AB" gives
            // "4142", but a char above 0xFF gives more digits (U+4E2D gives "4E2D"), so chars do
            // not have a fixed width in the output.
            for (int i = 0; i < str.Length; i++)
                HEX += ((int)str[i]).ToString("X2");
            return HEX;
        }

        /// <summary>
        /// 字节数组转字符串，每个字节按十进制数值依次拼接
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <returns>拼接后的字符串</returns>
        public static string BinaryToString(byte[] data)
        {
            string result = "";
            for (int i = 0; i < data.Count(); i++)
            {
                // Values are joined with no separator or padding, so {1, 23} and {12, 3} both give
                // "123" and the text cannot be split back into bytes.
                result += (int)data[i];
            }
            return result;
        }
        public static byte[] Find_byte(byte[] data, byte find, int index)
        {
            // The same byte serves as start and end marker, so this returns the bytes between the
            // index-th occurrence of find and the next one.
            return Find_byte(data, find, find, index);
        }
        /// <summary>
        /// 返回 find 和 end 包括的字符
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="find">起始</param>
        /// <param name="end">结束</param>
        public static byte[] Find_byte(byte[] data, byte find, byte end, int index)
        {
            byte[] result = null;
            // count tallies markers seen, and cc ends as the position just after the index-th find
            // byte, where the slice starts; with index 0 no find byte is needed and the slice
            // starts at 0.
            int count = 0;
            int cc = 0;
            // Example with find = end = 5, index 1 and data {5,1,2,5,3}: byte 0 makes count 1 and
            // cc 1, byte 3 makes count 2, and at i = 4 Skip(1).Take(2) gives {1,2}.
            for (int i = 0; i < data.Length; i++)
            {
                if (count < index)
                {
                    if (data[i] == find)
                        count++;
                    cc++;
                }
                else if (count < index + 1)
                {
                    // Once index find bytes are counted, only the end byte is searched for;
                    // finding it pushes count past index.
                    if (data[i] == end)
                        count++;
                }
                else
                {
                    // This branch runs one iteration after the end byte has been counted; an end
                    // byte that is the final byte is handled after the loop.
                    result = data.Skip(cc).Take(i - cc - 1).ToArray();
                    break;
                }
            }
            // When the end byte is the last byte, the loop ends before the else branch runs, so
            // the slice goes from cc up to but not including that final byte.
            if (result == null && count > index)
                result = data.Skip(cc).Take(data.Length - cc - 1).ToArray();
            // If the end marker is never reached, the caller gets a one-element array holding 0
            // rather than null or an empty array.
            return result == null ? new byte[1] : result;
        }



        /// <summary>
        /// 二进制数组转十六进制字符串
        /// </summary>
        /// <param name="data">数据byte[]</param>
        public static string BinaryToHex(byte[] data)
        {
            string result = "";
            for (int i = 0; i < data.Count(); i++)
            {
                // Two uppercase digits per byte, so {0x0A, 0xFF} gives "0AFF".
                result += data[i].ToString("X2");
            }

            return result;
        }

        /// <summary>
        /// 二进制数组转十六进制字符串
        /// </summary>
        /// <param name="data">数据byte[]</param>
        /// <param name="start">从几位开始</param>
        /// <param name="length">截取个数</param>
        public static string BinaryToHex(byte[] data, int start, int length)
        {
            string result = "";
            // There is no bounds check: a start or length reaching past the array throws
            // IndexOutOfRangeException.
            for (int i = start; i < start + length; i++)
            {
                result += data[i].ToString("X2");
            }
            return result;
        }

        /// <summary>
        /// 十六进制字符串转byte[]
        /// </summary>
        /// <param name="hexString">内容,中间可以有空格</param>
        /// <param name="stat">是否需要去除空格</param>
        public static byte[] HexToBinary(string hexString, bool stat = true)
        {
            if (stat)
                hexString = hexString.Replace(" ", "");
            // An odd digit count is padded on the left, so "ABC" becomes "0ABC" and yields {0x0A,
            // 0xBC}.
            if ((hexString.Length % 2) != 0)
                hexString = "0" + hexString;
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                // With stat false any space left in the text reaches Convert.ToByte and throws
                // FormatException, as does any non-hex character.
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }
        /// <summary>
        /// 十六进制字符串转byte[]
        /// </summary>
        /// <param name="hexString">内容,中间可以有空格</param>
        /// <param name="len">字符串长度</param>
        public static byte[] HexToBinary(string hexString, int len)
        {
            hexString = hexString.Replace(" ", "");
            // Left-pads with zeros to len digits, so "1F" with len 6 gives {0x00, 0x00, 0x1F}; a
            // longer string is kept whole, not trimmed.
            if (hexString.Length < len)
            {
                for (int i = hexString.Length; i < len; i++)
                    hexString = "0" + hexString;
            }
            return HexToBinary(hexString, false);
        }
        /// <summary>
        /// 转义低序 ASCII 字符
        /// 将 0x00-0x08、0x0B-0x0C、0x0E-0x20 范围内的字符转为计数字符引用 (NCR)：
        /// "&#x控制符代码;"
        /// </summary>
        public static string ReplaceLowOrderASCIICharacters(string tmp)
        {
            StringBuilder strTmp = new StringBuilder();
            foreach (char ch in tmp)
            {
                int intNum = ch;
                // Tab (9), line feed (10) and carriage return (13) pass through unchanged, while
                // space (32) is escaped.
                if (intNum >= 0 && intNum <= 8 || intNum >= 11 && intNum <= 12 || intNum >= 14 && intNum <= 32)
                {
                    // Uses uppercase hex with no padding, so char 5 becomes "&#x5;" and space
                    // becomes "&#x20;".
                    strTmp.AppendFormat("&#x{0:X};", intNum);
                }
                else
                {
                    strTmp.Append(ch);
                }
            }
            return strTmp.ToString();
        }
        /// <summary>
        /// 还原NCR格式
        /// </summary>
        public static string GetLowOrderASCIICharacters(string input)
        {
            if (string.IsNullOrEmpty(input))
                return string.Empty;
            int found = -1;
            int start = 0;
            int length = input.Length;
            // The shortest reference the escaper emits, "&#x5;", is five chars, so shorter input
            // cannot hold one.
            if (length <= 4)
                return input;
            StringBuilder outPut = new StringBuilder();
            while ((found = input.IndexOf("&#x", start)) >= 0)
            {
                //是否找到
                bool isFind = false;
                string node = string.Empty;
                string result = string.Empty;
                // The semicolon is looked for only within six chars from "&#x", which fits one or
                // two hex digits, enough for every value up to 0x20; a longer or unterminated
                // reference is copied as plain text.
                int NodelenFound = (length - found) < 6 ? (length - found) : 6;
                int nodelenTmp = input.IndexOf(";", found, NodelenFound);
                if (nodelenTmp >= 0)
                {
                    node = input.Substring(found, nodelenTmp - found + 1);
                    short lowerNum;
                    if (short.TryParse(node.Substring(3, nodelenTmp - found - 3), System.Globalization.NumberStyles.AllowHexSpecifier, null, out lowerNum))
                    {
                        // Only the values the escaper produces are decoded, so "&#x9;" or "&#x41;"
                        // stays literal.
                        if (lowerNum >= 0 && lowerNum <= 8 || lowerNum >= 11 && lowerNum <= 12 || lowerNum >= 14 && lowerNum <= 32)
                        {
                            isFind = true;
                            result = Convert.ToChar(lowerNum).ToString();
                        }
                    }
                    found = nodelenTmp + 1;
                }
                else
                {
                    // With no semicolon in the window, the scan jumps past the window and that
                    // text is copied unchanged.
                    found += NodelenFound;
                }
                // For "a&#x20;b", "&#x" is at 1 and ';' at 6, node is "&#x20;" with hex "20" = 32,
                // so the segment "a&#x20;" is appended as "a " and start moves to 7.
                string str = input.Substring(start, found - start);
                if (isFind)
                    outPut.Append(str.Replace(node, result));
                else
                    outPut.Append(str);
                start = found;
            }
            // The text after the last reference, "b" in that example, is appended last, giving "a
            // b".
            outPut.Append(input.Substring(start));
            return outPut.ToString();
        }
    }
}
