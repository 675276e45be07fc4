/*
 * Builds an AC01 command from four comma-separated fields. It writes a two-byte value, then the
 * centre point as degree-minute text with hemisphere letters, then one more byte, and closes with
 * byte 41.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    /// <summary>
    /// 电子围栏指令<para></para>
    /// AC010023.12345,N70.62488,E71.06125,15<para></para>
    /// </summary>
    class CIRCULARENCLOSURE : CreateCommandAbstract
    {
        public override CmdResultData Create(ParamData parameters)
        {
            string[] datas = parameters.Param.Data.Split(new char[] { ',' });
            var ret = new List<byte>(Assembles.Assemble(parameters.Macid, "AC01"));

            // Removes the first byte equal to 41 (ASCII ')') from the assembled frame, so the
            // payload goes before it; the same byte is added back after the payload.
            ret.Remove(41);
            int speed = int.Parse(datas[0]);
            // The value is written big-endian in two bytes; for example, 300 gives 0x01 then 0x2C,
            // and only the low 16 bits are kept.
            ret.Add((byte)((speed & 0xFF00) >> 8));
            ret.Add((byte)(speed & 0xFF));
            double lat = CoordinateToDegree(double.Parse(datas[1], CultureInfo.InvariantCulture), true);
            double lng = CoordinateToDegree(double.Parse(datas[2], CultureInfo.InvariantCulture), false);
            // The sign picks the hemisphere letter, and only the magnitude is printed, with four
            // decimals, so 2230.5 becomes "2230.5000N".
            string slat = lat < 0 ? Math.Abs(lat).ToString("f4", CultureInfo.InvariantCulture) + "S" : lat.ToString("f4", CultureInfo.InvariantCulture) + "N";
            string slng = lng < 0 ? Math.Abs(lng).ToString("f4", CultureInfo.InvariantCulture) + "W" : lng.ToString("f4", CultureInfo.InvariantCulture) + "E";
            ret.AddRange(Encoding.ASCII.GetBytes(slat));
            ret.AddRange(Encoding.ASCII.GetBytes(slng));
            ret.Add((byte)int.Parse(datas[3]));
            ret.Add((byte)41);

            return new CmdResultData()
            {
                Data = ret.ToArray(),
                CanReply = ReplyEnum.YES
            };
        }
        private double CoordinateToDegree(double latLng, bool IsLat)
        {
            double ll = latLng;
            int tInt = (int)Math.Truncate(ll);
            double tdd = Math.Abs(ll - tInt) * 60;

            // Whole degrees are multiplied by 100 and the minutes added, keeping the input's sign.
            // For -22.5, truncation gives -22 and 30 minutes, so the result is -2230.
            return (Math.Abs(tInt) * 100 + tdd) * (ll == Math.Abs(ll) ? 1 : -1);
        }
    }
}
