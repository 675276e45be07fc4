/*
 * Formats the current local clock as fixed-width digit strings: the date as yyyyMMdd, and the time
 * as HHmmss or HHmm with a 24-hour hour. Each property reads DateTime.Now separately, so a date
 * and a time fetched one after the other may fall on either side of midnight.
 */
using Raldatro.EquipmentCommand.Data;
using System;

namespace Raldatro.EquipmentCommand.AlteNo
{
    static class Assembles
    {

        /// <summary>
        /// 获取年月日
        /// </summary>
        public static string GetDate
        {

            get
            {
                return DateTime.Now.ToString("yyyyMMdd");
            }

        }

        /// <summary>
        /// 获取时分秒
        /// </summary>
        public static string GetTime
        {

            get
            {
                return DateTime.Now.ToString("HHmmss");
            }

        }

        /// <summary>
        /// 获取时分
        /// </summary>
        public static string GetTimeHHmm
        {

            get
            {
                return DateTime.Now.ToString("HHmm");
            }

        }
    }
}
