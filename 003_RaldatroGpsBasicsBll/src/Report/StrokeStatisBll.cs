/*
 * Builds the per-trip report for one device. The device is looked up by id, and its trips between
 * two instants are read from the trip repository. Each trip whose start and end both fall inside
 * the range becomes one StrokeStatisDto. Missing numeric fields become zero, and times are moved
 * into the caller's time zone. Named extension values are copied as strings through GetUsefulData,
 * and rows are numbered in the order the query returns the trips.
 */
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.LocationService.Repositories;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.Report
{
	/// <summary>
	/// 行程纪录统计
	/// </summary>
	public class StrokeStatisBll
	{


		/// <summary>
		/// 行程记录统计
		/// </summary>
		/// <param name="loginType"></param>
		/// <param name="beginTime"></param>
		/// <param name="endTime"></param>
		/// <param name="loginId"></param>
		/// <param name="equipmentId"></param>
		/// <param name="timeZone"></param>
		/// <returns></returns>
		public List<StrokeStatisDto> StrokeStatisList(string loginType, DateTime beginTime, DateTime endTime, Guid loginId, Guid equipmentId, double timeZone)
		{
			var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

			List<StrokeStatisDto> returnView = new List<StrokeStatisDto>();

			List<Raldatro.GpsModel.Trip.GpsTrip> stroke = null;

			// Trips are matched by the device's macid, not by equipmentId, so the device record
			// has to be loaded first.
			var equipment = factory.CreateGpsUser().Load(equipmentId);
			// An unknown equipmentId yields an empty list rather than an error.
			if (equipment == null) return returnView;
			// Stored trip times are compared with beginTime and endTime as given, before any
			// time-zone shift, keeping trips that start after beginTime and end before endTime.
			stroke = factory.CreateGpsTrip().Query().Where(c => c.macid == equipment.macid && c.btime > beginTime && c.etime < endTime).ToList();
			int xuhao = 0;
			foreach (var item in stroke)
			{
				// Each trip is checked again in memory so that both its start and its end lie
				// between beginTime and endTime; a trip failing either test gets no row and uses
				// up no number.
				if (item.btime < beginTime || item.btime > endTime)
				{
					continue;
				}

				if (item.etime < beginTime || item.etime > endTime)
				{
					continue;
				}

				StrokeStatisDto dto = new StrokeStatisDto();
				// xuhao is raised only for kept trips, so NumberId runs 1, 2, 3 … without gaps.
				xuhao++;

				dto.brakeTimes = item.brakeTimes.HasValue ? item.brakeTimes.Value : 0;
				// Both times are shifted by timeZone hours for display; with timeZone 8 a stored
				// 00:30 becomes 08:30, and a negative offset moves it earlier.
				dto.btime = item.btime.AddHours(timeZone);
				dto.etime = item.etime.AddHours(timeZone);
				dto.emergencyBrakeTimes = item.emergencyBrakeTimes.HasValue ? item.emergencyBrakeTimes.Value : 0;//急刹车次数
				// Fuel per hundred km, distance and total fuel are rounded to two decimals (for
				// example 3.14159 becomes 3.14), and absent values become 0.
				dto.fuelHKM = item.fuelHKM.HasValue ? Math.Round(item.fuelHKM.Value, 2) : 0;
				dto.distance = item.distance.HasValue ? Math.Round(item.distance.Value, 2) : 0;
				dto.fullName = equipment.fullName;
				dto.id = item.Id;
				dto.macid = equipment.macid;
				dto.maxEngRPM = item.maxEngRPM.HasValue ? item.maxEngRPM.Value : 0;//最大发动机转速
				dto.maxspeed = item.maxspeed.HasValue ? item.maxspeed.Value : 0;
				dto.maxTempc = item.maxTempc.HasValue ? item.maxTempc.Value : 0;
				dto.overtimeDriverMinutes = item.overtimeDriverMinutes.HasValue ? item.overtimeDriverMinutes.Value : 0;//超时驾驶分钟数
				dto.powerv = item.powerv.HasValue ? item.powerv.Value : 0;
				dto.speed = item.speed.HasValue ? item.speed.Value : 0;
				dto.emergencySpeedupTimes = item.emergencySpeedupTimes.HasValue ? item.emergencySpeedupTimes.Value : 0;//急加速次数
				dto.speedupTimes = item.speedupTimes.HasValue ? item.speedupTimes.Value : 0;
				dto.totalfuelUsed = item.totalfuelUsed.HasValue ? Math.Round(item.totalfuelUsed.Value, 2) : 0; //油耗
				// totalSpeedoverSeconds is a string, so a null value is replaced by the text "0".
				dto.totalSpeedoverSeconds = item.totalSpeedoverSeconds == null ? "0" : item.totalSpeedoverSeconds;
				dto.NumberId = xuhao;

				//扩展数据
				dto.travelTime = GetUsefulData(item.ExtData, "travelTime");
				// These fields are read by key from the trip's ExtData dictionary; a key that is
				// absent passes null through Extend.TrimNull, so each field is still assigned even
				// when the trip carries no such value.
				dto.ECUTotalOil = GetUsefulData(item.ExtData, "ECUTotalOil");
				dto.fuelSaving = GetUsefulData(item.ExtData, "fuelSaving");
				dto.mostUpscaleTime = GetUsefulData(item.ExtData, "mostUpscaleTime");
				dto.bigThrottleFuel = GetUsefulData(item.ExtData, "bigThrottleFuel");
				dto.mostUpscaleFuel = GetUsefulData(item.ExtData, "mostUpscaleFuel");

				dto.ECUTotaMil = GetUsefulData(item.ExtData, "ECUTotaMil");
				dto.brakeMil = GetUsefulData(item.ExtData, "brakeMil");
				dto.skiddingMil = GetUsefulData(item.ExtData, "skiddingMil");
				dto.bigThrottleMil = GetUsefulData(item.ExtData, "bigThrottleMil");
				dto.mostUpscaleMil = GetUsefulData(item.ExtData, "mostUpscaleMil");
				dto.tapSkiMil = GetUsefulData(item.ExtData, "tapSkiMil");
				dto.economyMil = GetUsefulData(item.ExtData, "economyMil");

				dto.averageRPM = GetUsefulData(item.ExtData, "averageRPM");
				dto.averageThrottle = GetUsefulData(item.ExtData, "averageThrottle");
				dto.averageLoad = GetUsefulData(item.ExtData, "averageLoad");
				dto.economyRPMMil = GetUsefulData(item.ExtData, "economyRPMMil");
				dto.bigThrottleCount = GetUsefulData(item.ExtData, "bigThrottleCount");

				dto.quickBrakeCount = GetUsefulData(item.ExtData, "quickBrakeCount");
				dto.brakeCount = GetUsefulData(item.ExtData, "brakeCount");
				dto.useClutchCount = GetUsefulData(item.ExtData, "useClutchCount");
				dto.driverSco = GetUsefulData(item.ExtData, "driverSco");
				dto.readyCount = GetUsefulData(item.ExtData, "readyCount");
				dto.aveRPM = GetUsefulData(item.ExtData, "aveRPM");

				dto.aveThrottle = GetUsefulData(item.ExtData, "aveThrottle");
				dto.aveLoad = GetUsefulData(item.ExtData, "aveLoad");
				dto.aveSpeed = GetUsefulData(item.ExtData, "aveSpeed");
				dto.aveFuelHKM = GetUsefulData(item.ExtData, "aveFuelHKM");
				dto.quickUpFiel = GetUsefulData(item.ExtData, "quickUpFiel");
				dto.shiftMiss = GetUsefulData(item.ExtData, "shiftMiss");

				dto.tiltingCount = GetUsefulData(item.ExtData, "tiltingCount");
				dto.shockCount = GetUsefulData(item.ExtData, "shockCount");
				dto.illegalCount = GetUsefulData(item.ExtData, "illegalCount");
				dto.idlingCount = GetUsefulData(item.ExtData, "idlingCount");
				dto.lowPowAlmCount = GetUsefulData(item.ExtData, "lowPowAlmCount");

				returnView.Add(dto);
			}
			return returnView;
		}

		/// <summary>
		/// Looks a key up in a trip's extension dictionary and passes the value, or null when the
		/// key is missing, through Extend.TrimNull. A null extData throws NullReferenceException at
		/// the lookup.
		/// </summary>
		public string GetUsefulData(Dictionary<string, string> extData, string key)
		{
			string item;
			extData.TryGetValue(key, out item);
			return Extend.TrimNull(item);
		}

	}
}
