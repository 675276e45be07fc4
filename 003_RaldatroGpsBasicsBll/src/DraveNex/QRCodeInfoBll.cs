/*
 * Reads and adjusts one running counter per calendar day through the QRCodeInfo arithmometer
 * repository. The counter is keyed by the date formatted as yyyyMMdd and the field name
 * "QRCodeIdCount". All three methods share that key, so any times on the same day hit the same
 * counter and the time of day is ignored. Each method returns the value the arithmometer reports.
 */
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.QRCodes;
using Raldatro.GpsModel.DraveNex;
using Raldatro.LocationService.Infrastructure;
using System;
namespace Raldatro.GpsBasicsBll.DraveNex
{
    public class QRCodeInfoBll
    {
        /// <summary>
        /// 获取当前申报数量
        /// </summary>
        /// <param name="time"></param>
        /// <returns></returns>
        public long GetCount(DateTime time)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var aartColor = factory.CreateArithmometer<QRCodeInfo>();
            // Only the date part of time picks the key, so a morning and an evening call on one
            // day read the same value.
            var value = aartColor.Get(time.ToString("yyyyMMdd"), "QRCodeIdCount");
            return value;
        }
        /// <summary>
        /// 增加当日编号申报的数量
        /// </summary>
        /// <param name="time"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public long IncrementCount(DateTime time, int count)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var aartColor = factory.CreateArithmometer<QRCodeInfo>();
            // count is passed as uint, so callers give a non-negative amount; the return is the
            // value after Increment.
            var value = aartColor.Increment(time.ToString("yyyyMMdd"), "QRCodeIdCount", (uint)count);
            return value;
        }
        /// <summary>
        /// 减少当日编号申报的数量
        /// </summary>
        /// <param name="time"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public long DecrementCount(DateTime time, int count)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var aartColor = factory.CreateArithmometer<QRCodeInfo>();
            // Uses the same day key as IncrementCount, so it lowers the very counter that
            // IncrementCount raised for that day.
            var value = aartColor.Decrement(time.ToString("yyyyMMdd"), "QRCodeIdCount", (uint)count);
            return value;
        }
    }
}
