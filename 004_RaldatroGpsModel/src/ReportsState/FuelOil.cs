/*
 * Records main and secondary fuel amounts in litres together with a time. The record is written as
 * oil,viceOil,time and parsed back in that order.
 */
using System;

namespace Raldatro.GpsModel.ReportsState
{
    /// <summary>
    /// 油量统计
    /// </summary>
    public class FuelOil
    {
        /// <summary>
        /// 油量（L)
        /// </summary>
        public double Oil { get; set; }

        /// <summary>
        /// 副油量（L)
        /// </summary>
        public double ViceOil { get; set; }

        public long AddTime { get; set; }
        public string ToFormatString()
        {
            return string.Format("{0},{1},{2}", Oil,ViceOil,AddTime);
        }

        public static FuelOil ToObject(string data)
        {
            var item = data.Split(',');
            int i = 0;
            var uploadTimes = new FuelOil();
            // Missing or non-numeric fields make indexing or Parse throw. No default values are
            // used, so a line like 7.5,0 fails on the third field.
            uploadTimes.Oil = double.Parse(item[i++]);
            uploadTimes.ViceOil = double.Parse(item[i++]);
            uploadTimes.AddTime = long.Parse(item[i++]);
            return uploadTimes;
        }
    }
}
