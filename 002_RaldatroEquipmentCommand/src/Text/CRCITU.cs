namespace Raldatro.EquipmentCommand.Text
{
    /// <summary>
    /// CRC-ITU（CRC-16/X-25：多项式 0x1021 反序 0x8408，初值 0xFFFF，结果取反）
    /// </summary>
    public static class CRCITU
    {
        /// <summary>
        /// 计算 data 前 length 个字节的 CRC-ITU
        /// </summary>
        /// <param name="data">数据</param>
        /// <param name="length">参与计算的字节数</param>
        /// <param name="crcHex">CRC 的十六进制字符串（4位大写）</param>
        public static ushort GetCrcITU_T(byte[] data, int length, out string crcHex)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
            }
            crc = (ushort)~crc;
            crcHex = crc.ToString("X4");
            return crc;
        }
    }
}
