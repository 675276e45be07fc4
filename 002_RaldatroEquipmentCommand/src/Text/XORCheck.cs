/*
 * XORs the bytes from idxBegin through idxEnd inclusive, where -1 means the last byte. For
 * example, {0x01, 0x02, 0x04} gives 0x07.
 */
namespace Raldatro.EquipmentCommand.Text
{
	/// <summary>
	/// 异或校验
	/// </summary>
	public class XORCheck
	{
		public static byte GetXORCheck(byte[] data, int idxBegin = 0, int idxEnd = -1)
		{
			if (idxEnd == -1) idxEnd = data.Length - 1;
			byte bResult = data[idxBegin];
			for (int i = idxBegin + 1; i <= idxEnd; i++)
			{
				bResult = (byte)(bResult ^ data[i]);
			}
			return bResult;
		}
	}
}
