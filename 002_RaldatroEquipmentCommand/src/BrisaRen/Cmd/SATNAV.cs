/*
 * Builds a DH01 navigation command whose payload is a target latitude and longitude. Each is
 * converted from decimal degrees to degree-minute text with a hemisphere letter, and byte 0x29
 * follows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Raldatro.EquipmentCommand.Data;
namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    ///<summary>
    /// 导航<para></para>
    /// 导航指令
    ///参数：ID+ ‘DH01’ + [数据包]
    ///
    ///数据包：GPSLATGPSLNG , GPSLAT：WGS-84 纬度 转换度， GPSLNG：WGS-84经度 转换度
    /// </summary>
    class SATNAV : CreateCommandAbstract
    {
        public override Data.CmdResultData Create(Data.ParamData parameters)
        {
            string[] strs = parameters.Param.Data.Split(',');
            List<byte> lst = new List<byte>(Assembles.Assemble(parameters.Macid, "DH01"));
            // Drops the first 0x29 byte from the assembled frame so the coordinate text goes
            // before it; that byte is added back at the end.
            lst.Remove((byte)41);
            double lat = CoordinateToDegree(double.Parse(strs[0], CultureInfo.InvariantCulture), true);
            double lng = CoordinateToDegree(double.Parse(strs[1], CultureInfo.InvariantCulture), false);
            // A negative value prints its magnitude with an S or W suffix; for example, -2230.5
            // becomes "2230.5000S".
            string slat = lat < 0 ? Math.Abs(lat).ToString("f4", CultureInfo.InvariantCulture) + "S" : lat.ToString("f4", CultureInfo.InvariantCulture) + "N";
            string slng = lng < 0 ? Math.Abs(lng).ToString("f4", CultureInfo.InvariantCulture) + "W" : lng.ToString("f4", CultureInfo.InvariantCulture) + "E";
            lst.AddRange(Encoding.ASCII.GetBytes(slat));
            lst.AddRange(Encoding.ASCII.GetBytes(slng));
            lst.Add(0x29);

            return new CmdResultData()
            {
                Data = lst.ToArray(),
                CanReply = Data.ReplyEnum.YES
            };
        }
        private double CoordinateToDegree(double latLng, bool IsLat)
        {
            double ll = latLng;
            // Flooring the absolute value gives whole degrees the same way for either sign, and
            // the return restores the sign.
            int tInt = (int)Math.Floor(Math.Abs(ll));
            double tdd = (Math.Abs(ll) - tInt) * 60;

            // For example, 113.25 gives 113 degrees and 15 minutes, returned as 11315.
            return (Math.Abs(tInt) * 100 + tdd) * (ll == Math.Abs(ll) ? 1 : -1);
        }
    }
}
