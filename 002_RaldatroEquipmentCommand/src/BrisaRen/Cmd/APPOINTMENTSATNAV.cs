/*
 * Builds the DH02 frame that sends a navigation point to the device. The comma-separated parameter
 * gives a marker followed by latitude and longitude in decimal degrees. Each coordinate is turned
 * into degrees-and-minutes text with four decimals and a hemisphere letter. That text is inserted
 * before the frame's closing byte.
 */
using Raldatro.EquipmentCommand.Data;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Raldatro.EquipmentCommand.BrisaRen.Cmd
{
    class APPOINTMENTSATNAV : CreateCommandAbstract
    {
        //[（设备号GH18110102CN03DH02指令渠道]1650(小时)-0950(分钟)
        //[（设备号GH18110102CN03DH021550-0940]）

        public override CmdResultData Create(ParamData parameters)
        {
            string[] arr = parameters.Param.Data.Split(',');

            List<byte> data = new List<byte>(Assembles.Assemble(parameters.Macid, "DH02"));
            data.Remove(0x29);//结束符

            data.AddRange(Encoding.ASCII.GetBytes(arr[0]));//经纬度标记
            var lat = CoordinateToDegree(double.Parse(arr[1], CultureInfo.InvariantCulture), true);
            var lng = CoordinateToDegree(double.Parse(arr[2], CultureInfo.InvariantCulture), false);


            // For example, 22.5 becomes 2230 and is written "2230.0000N". A negative value prints
            // its magnitude followed by S (or W for longitude).
            var la = lat < 0 ? Math.Abs(lat).ToString("f4", CultureInfo.InvariantCulture) + "S" : lat.ToString("f4", CultureInfo.InvariantCulture) + "N";
            var ln = lng < 0 ? Math.Abs(lng).ToString("f4", CultureInfo.InvariantCulture) + "W" : lng.ToString("f4", CultureInfo.InvariantCulture) + "E";

            data.AddRange(Encoding.ASCII.GetBytes(la));
            data.AddRange(Encoding.ASCII.GetBytes(ln));

            data.Add(0x29);
            return new CmdResultData()
            {
                Data = data.ToArray(),
                CanReply = Data.ReplyEnum.YES
            };
        }

        /// <summary>
        /// 装换为度格式
        /// </summary>
        /// <param name="latLng"></param>
        /// <param name="IsLat"></param>
        /// <returns></returns>
        private double CoordinateToDegree(double latLng, bool IsLat)
        {
            var v = latLng;
            var deg = (int)Math.Floor(Math.Abs(v));
            var min = (Math.Abs(v) - deg) * 60;
            // For example, -113.25 gives deg 113 and min 15, so the result is -11315. Zero counts
            // as positive.
            return (System.Math.Abs(deg) * 100 + min) * (v == Math.Abs(v) ? 1 : -1);
        }

    }

}
