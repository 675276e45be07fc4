/*
 * Holds mileage report data and speeding records. GpsMileage keeps integer extras in ExtData, and
 * its two fence getters read the keys "PFencIn" and "PFencOuter", divide by 100000, round to two
 * decimals and return 0 when a key is absent; GpsSpeeding pairs an Id with a list of SpeedData.
 */
using System;
using System.Collections.Generic;

namespace Raldatro.GpsModel.Reports
{
   public class GpsMileage
    {
        public GpsMileage()
        {
            // ExtData starts empty so both fence getters can call TryGetValue on a new instance
            // without a null check.
            ExtData = new Dictionary<string, int>();
        }
        public string Id { get; set; }
        /// <summary>
        /// 历史总路程单位(米)
        /// </summary>
        public double Mil { get; set; }
        /// <summary>
        /// 开机以来总行驶路程单位(米)
        /// </summary>
        public double TotalMil { get; set; }
        /// <summary>
        /// 超速次数
        /// </summary>
        public int OverSpeedCount { get; set; }
        /// <summary>
        /// 停车次数
        /// </summary>
        public int StopCount { get; set; }
        /// <summary>
        /// 额外数据
        /// </summary>
        public Dictionary<string,int> ExtData { get; set; }
        /// <summary>
        /// 电子围栏内里程
        /// </summary>
        public double GetPFencIn()
        {
            int v = 0;
            if (ExtData.TryGetValue("PFencIn", out v))
            {
                // Dividing by 100000.0 forces floating-point division; for example, a stored
                // 1234567 gives 12.34567, which rounds to 12.35.
                return Math.Round(v / 100000.0, 2);
            }
            return 0;
        }
        /// <summary>
        /// 电子围栏外里程
        /// </summary>
        public double GetPFencOuter()
        {
            int v = 0;
            if (ExtData.TryGetValue("PFencOuter", out v))
            {
                return Math.Round(v / 100000.0, 2);
            }
            return 0;
        }
    }

    public class GpsSpeeding
    {
        public GpsSpeeding()
        {
           Data=new List<SpeedData>();
        }
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        ///   超速数据
        /// </summary>
        public List< SpeedData > Data { get; set; }
    }

}
