/*
 * Summarises one device's trips per local calendar day and over a whole range. GetStrokeDay reads
 * the trips the same way as the per-trip report and groups them under a yyyy-MM-dd key built from
 * the start time moved into the given time zone. For each day it adds up trip count, distance,
 * fuel, hard braking, hard acceleration and minutes driven. StrokeStatisCountList and
 * StrokeTotalfuelUsed both call it, round each day's values in place and add up the rounded
 * figures for their totals.
 */
using Raldatro.Framework.ToolKit;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Trip;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Report
{
	/// <summary>
	/// 行程统计
	/// </summary>
	public class StrokeStatisCountBll
	{
		/// <summary>
		/// 行程统计按照天数来
		/// </summary>
		/// <param name="timeZone"></param>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>
		/// <param name="loginId"></param>
		/// <param name="equipmentId"></param>
		/// <returns></returns>
		public object StrokeStatisCountList(DateTime beginTime, DateTime endTime, Guid loginId, Guid equipmentId, double timeZone)
		{
			var returnDic = GetStrokeDay(beginTime, endTime, equipmentId, timeZone);

			var distance = 0d;
			var totalfuelUsed = 0d;
			var Run = 0;
			var emergencyBrakeTimes = 0;
			var emergencySpeedupTimes = 0;
			var RunSum = 0d;

			// Each day is rounded before it is added, so the totals are sums of two-decimal day
			// values; days of 1.004 and 1.004 km give 2.00 rather than 2.01.
			foreach (var item in returnDic)
			{
				item.Value.distance = Math.Round(item.Value.distance, 2);
				item.Value.totalfuelUsed = Math.Round(item.Value.totalfuelUsed, 2);
				item.Value.RunTime = Math.Round(item.Value.RunTime, 2);
				distance += item.Value.distance;
				totalfuelUsed += item.Value.totalfuelUsed;
				Run += item.Value.RunCount;
				emergencyBrakeTimes += item.Value.emergencyBrakeTimes;
				emergencySpeedupTimes += item.Value.emergencySpeedupTimes;
				RunSum += item.Value.RunTime;

			}

			// State is the string "true", and records holds the day DTOs; an unknown device or no
			// matching trips gives zero totals and an empty records array.
			var itemReturn = new
			{
				State = "true",
				Distance = Math.Round(distance, 2),
				TotalfuelUsed = Math.Round(totalfuelUsed, 2),
				RunCount = Run,
				emergencyBrakeTimes = emergencyBrakeTimes,
				emergencySpeedupTimes = emergencySpeedupTimes,
				RunTime = Math.Round(RunSum, 2),
				records = returnDic.Values.ToArray()

			};



			return itemReturn;
		}

		/// <summary>
		/// 行程统计按照天数来
		/// </summary>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>
		/// <param name="equipmentId"></param>
		/// <param name="timezone"></param>
		/// <returns></returns>
		public Dictionary<string, StrokeStatisCountDto> GetStrokeDay(DateTime beginTime, DateTime endTime, Guid equipmentId, double timezone = 8.0)
		{
			var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
			Dictionary<string, StrokeStatisCountDto> returnDic = new Dictionary<string, StrokeStatisCountDto>();

			var equipment = factory.CreateGpsUser().Load(equipmentId);
			if (equipment == null) return returnDic;
			// Trips are selected by the device's macid, with stored times compared to beginTime
			// and endTime unshifted; timezone is applied only when the day key is built.
			List<GpsTrip> list = factory.CreateGpsTrip().Query().Where(c => c.macid == equipment.macid && c.btime > beginTime && c.etime < endTime).ToList();

			int count = 0;

			foreach (var item in list)
			{

				// Both the start and the end must lie between beginTime and endTime, otherwise the
				// trip is not counted toward any day.
				if (item.btime < beginTime || item.btime > endTime)
				{
					continue;
				}
				if (item.etime < beginTime || item.etime > endTime)
				{
					continue;
				}

				// The key uses the shifted start time, so a trip stored as starting at 20:00 with
				// timezone 8 is counted on the following day. A trip crossing midnight counts
				// wholly toward the day it started.
				var key = DateTimeToString(item.btime.AddHours(timezone));

				if (!returnDic.ContainsKey(key))
				{
					// count rises only when a new day key appears, so NumberId numbers days 1, 2,
					// 3 … in the order their first trip is met.
					count++;
					var returnDtoIf = new StrokeStatisCountDto()
					{
						NumberId = count
					};
					returnDic.Add(key, returnDtoIf);
				}

				StrokeStatisCountDto returnDto = returnDic[key];
				returnDto.RunCount += 1;
				returnDto.distance += item.distance.HasValue ? item.distance.Value : 0;
				returnDto.totalfuelUsed += item.totalfuelUsed.HasValue ? item.totalfuelUsed.Value : 0;
				returnDto.emergencyBrakeTimes += item.emergencyBrakeTimes.HasValue ? item.emergencyBrakeTimes.Value : 0;
				returnDto.emergencySpeedupTimes += item.emergencySpeedupTimes.HasValue ? item.emergencySpeedupTimes.Value : 0;
				returnDto.fullName = equipment.fullName;
				// Driving time is accumulated in minutes from the unshifted start and end; 08:10
				// to 09:40 adds 90.
				returnDto.RunTime += (item.etime - item.btime).TotalMinutes;
				returnDto.RunData = key;

			}
			return returnDic;
		}

		public string DateTimeToString(DateTime time)
		{
			// Time of day is dropped, which makes all trips starting on the same local day share
			// one key.
			return time.ToString("yyyy-MM-dd");
		}


		/// <summary>
		/// 和里程统计公用
		/// </summary>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>
		/// <param name="equipmentId"></param>
		/// <param name="timeZone"></param>
		/// <returns></returns>
		public double StrokeTotalfuelUsed(DateTime beginTime, DateTime endTime, Guid equipmentId, int timeZone)
		{
			// timeZone is an int here and widens to GetStrokeDay's double, so only whole-hour
			// offsets can be passed. The result is the sum of each day's rounded fuel, rounded
			// again to two decimals.
			var returnDic = GetStrokeDay(beginTime, endTime, equipmentId, timeZone);
			var totalfuelUsed = 0d;
			foreach (var item in returnDic)
			{
				item.Value.distance = Math.Round(item.Value.distance, 2);
				item.Value.totalfuelUsed = Math.Round(item.Value.totalfuelUsed, 2);
				item.Value.RunTime = Math.Round(item.Value.RunTime, 2);
				totalfuelUsed += item.Value.totalfuelUsed;
			}
			return Math.Round(totalfuelUsed, 2);
		}
	}
}
