/*
 * Builds a mileage summary report, either for one device or for every device in a group. Report
 * seeds one zeroed Records entry per device macid. GetRunOverView clamps the time window and
 * gathers the storage keys for each device. GetRunCountNew then loads the matching mileage rows in
 * batches, first from the dated repositories and, when the window ends today, also from the cache
 * repository. GetRunCount adds each loaded row onto its device's Records, and the rows are then
 * filtered, numbered, rounded and totalled into a RepotDto. The recordsList dictionary is the
 * shared state that every step fills or reads.
 */
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.Framework.Log;
using Raldatro.LocationService.Repositories;
using GpsVms.Library.FileToData;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Raldatro.GpsBasicsBll.Report
{
	public class ReportBll
	{


		///// <summary>
		///// 获取（报表统计）
		///// </summary>
		///// <returns></returns>
		public RepotDto Report(double timeZone, DateTime beginTime, DateTime endTime, Guid enterprise_id, string loginType, bool showZeroMil, int timeType)
		{
			var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
			var repo_user = factory.CreateGpsUser();
			Dictionary<string, Records> recordsList = new Dictionary<string, Records>();

			// Equals is case-sensitive, so only the exact text "USER" selects the single-device
			// branch. Any other value treats enterprise_id as a group SortID.
			if (loginType.Equals("USER"))
			{
				var user = repo_user.Query().Where(row => row.Id == enterprise_id).Select(row => new { macid = row.macid, fullName = row.fullName, platenumber = row.platenumber, Id = row.Id }).FirstOrDefault();

				if (!recordsList.ContainsKey(user.macid))
				{
					// The name falls back to the plate number when fullName is null or empty. The
					// id of 1 set here is replaced when the row is numbered in GetRunCountNew.
					recordsList.Add(user.macid, new Records()
					{
						chaoSuCounts = 0,
						fullname = string.IsNullOrEmpty(user.fullName) || user.fullName.Length == 0 ? user.platenumber : user.fullName,
						id = 1,
						macid = user.macid,
						mil = 0,
						stopCount = 0,
						PFencIn = 0,
						PFencOuter = 0,
						userId = user.Id.ToString("n")
					});
				}
			}
			else
			{
				var userList = repo_user.Query().Where(row => row.SortID == enterprise_id).Select(row => new { macid = row.macid, fullName = row.fullName, platenumber = row.platenumber, Id = row.Id }).ToList();

				foreach (var user in userList)
				{
					// Macid values must be unique within the group, because Dictionary.Add throws
					// on a repeated key.
					recordsList.Add(user.macid, new Records()
					{
						chaoSuCounts = 0,
						fullname = string.IsNullOrEmpty(user.fullName) || user.fullName.Length == 0 ? user.platenumber : user.fullName,
						macid = user.macid,
						mil = 0,
						stopCount = 0,
						PFencIn = 0,
						PFencOuter = 0,
						userId = user.Id.ToString("n")
					});
				}
			}

			RepotDto dr = GetRunOverView(
				recordsList,
				beginTime,
				endTime,
				showZeroMil,
				timeType
				);
			return dr;
		}


		#region 报表统计

		/// <summary>
		/// 第一处理得到的数据
		/// </summary>
		/// <param name="recordsList"></param>
		/// <param name="startTime"></param>
		/// <param name="endTime"></param>
		/// <param name="showZeroMil"></param>
		/// <param name="timeType"></param>
		private RepotDto GetRunOverView(Dictionary<string, Records> recordsList, DateTime startTime, DateTime endTime, bool showZeroMil, int timeType)
		{
			// The window is capped at 31 days: an end 40 days after the start becomes the start
			// plus 31 days.
			if (endTime.Subtract(startTime).TotalDays > 31)
			{
				endTime = startTime.AddDays(31);
			}
			if (timeType == 0)
			{
				// With timeType 0 the end counts as a whole day, so an end at 00:00 of a day
				// becomes 23:59 of that same day.
				endTime = endTime.AddDays(1).AddMinutes(-1);
			}

			//处理avl数据
			var dataKeyValue = new Dictionary<DateTime, List<string>>();
			EquipmentKey equipmentKey = new EquipmentKey();
			List<string> cacheKeyList = new List<string>();

			DateTime nowTime = DateTime.UtcNow;


			//遍历用户列表
			foreach (var macid in recordsList.Keys)
			{
				//获取 每小时 列表
				var keyList = equipmentKey.GetDayKey(macid, startTime, endTime);
				// Keys from all devices are merged under the same DateTime bucket, so
				// GetRunCountNew opens each bucket's repository only once.
				foreach (var item in keyList)
				{
					if (!dataKeyValue.ContainsKey(item.Key))
					{
						dataKeyValue.Add(item.Key, new List<string>());
					}
					dataKeyValue[item.Key].AddRange(item.Value);
				}

				//最后一天数据缓存存在redis里,与历史数据不同，历史数据保存的mongodb
				if (nowTime.Day == endTime.Day)
				{
					// Only the day-of-month numbers of the current UTC time and the adjusted end
					// time are compared.
					cacheKeyList.AddRange(equipmentKey.GetCacheKey(macid, startTime, endTime));
				}

			}
			return GetRunCountNew(dataKeyValue, recordsList, cacheKeyList, showZeroMil);
		}


		private RepotDto GetRunCountNew(Dictionary<DateTime, List<string>> dataKeyValue, Dictionary<string, Records> recordsList, List<string> cacheKeyList, bool showZeroMil)
		{

			EquipmentKey equipmentKey = new EquipmentKey();
			RepotDto reportDto = new RepotDto();

			int index;
			List<Records> results;
			IOrderedEnumerable<Records> order;

			#region 缓存数据处理 removeMongodb
			//联合查询 分页 每次800条
			foreach (var item in dataKeyValue)
			{

				var repositoryServices = ServiceLocator.Instance.GetService<IRepositoryFactory>();
				// A separate mileage repository is created for each DateTime bucket, and its keys
				// are loaded in batches of 800. For example, 2000 keys take three loads of 800,
				// 800 and 400.
				var repo_mogo = repositoryServices.CreateGpsMileage(item.Key);

				List<List<string>> subsection = new Subsection().ArraySub(item.Value, 800);

				foreach (var subsectionItem in subsection)
				{

					var key_vel_HKG_dis = repo_mogo.Load(subsectionItem.ToArray());

					foreach (var gps_mils in key_vel_HKG_dis)
					{
						if (gps_mils == null)
						{
							continue;
						}
						// The device macid is read from the row Id. Rows for devices that are not
						// in recordsList are ignored rather than added.
						var key = equipmentKey.GetKeyMacidTimeHH(gps_mils.Id);

						//没有查找到对应的设备
						Records result;
						if (!recordsList.TryGetValue(key.Macid, out result))
						{
							continue;
						}

						GetRunCount(gps_mils, result);
					}

				}
			}
			#endregion

			#region 缓存数据处理 Redis cacheLineChart
			// The cache pass adds onto the same Records objects as the first pass, so a device's
			// totals combine both sources.
			if (cacheKeyList != null && cacheKeyList.Count() > 0)
			{
				var repositoryServices = ServiceLocator.Instance.GetService<IRepositoryFactory>();
				var repo_cache = repositoryServices.CreateGpsMileageCache();

				List<List<string>> subsection = new Subsection().ArraySub(cacheKeyList, 800);

				foreach (var item in subsection)
				{

					var recordList = ((IRepositoryLoad<Raldatro.GpsModel.Reports.GpsMileage, string>)repo_cache).Load(item.ToArray()).ToList();

					foreach (var gps_mils in recordList)
					{

						if (gps_mils == null)
						{
							continue;
						}

						var key = equipmentKey.GetKeyMacidTimeHH(gps_mils.Id);

						//没有查找到对应的设备
						Records result;
						if (!recordsList.TryGetValue(key.Macid, out result))
						{
							continue;
						}

						GetRunCount(gps_mils, result);

					}

				}
			}
			#endregion

			index = 1;
			results = new List<Records>();


			//添加汇总数据
			order = recordsList.Values.OrderBy(row => row.fullname);
			foreach (var row in order)
			{
				// A row is kept when showZeroMil is set or when it has mileage, overspeed counts
				// or stop counts. Fence values alone do not keep a row: mil 0, both counts 0 and
				// showZeroMil false drops it.
				if (!((showZeroMil || row.mil > 0 || row.chaoSuCounts > 0) || row.stopCount > 0))
				{
					continue;
				}

				// Numbering starts at 1, follows fullname order and counts only the rows that are
				// kept.
				row.id = index++;
				row.mil = Math.Round(row.mil, 2);
				row.PFencIn = Math.Round(row.PFencIn, 2);
				row.PFencOuter = Math.Round(row.PFencOuter, 2);
				// Totals are summed from values that are already rounded, and sumMil is then
				// rounded once more.
				reportDto.sumMil += row.mil;
				reportDto.sumSpeedLimitCounts += row.chaoSuCounts;
				reportDto.sumStopCounts += row.stopCount;
				results.Add(row);
			}
			reportDto.sumMil = Math.Round(reportDto.sumMil, 2);
			reportDto.records = results.OrderBy(row => row.fullname).ToList();
			return reportDto;

		}

		private void GetRunCount(Raldatro.GpsModel.Reports.GpsMileage gps_mils, Records result)
		{
			// Adds one loaded row's mileage, overspeed, stop and fence values onto the running
			// totals of its device.
			result.mil += gps_mils.Mil;
			result.chaoSuCounts += gps_mils.OverSpeedCount;
			result.stopCount += gps_mils.StopCount;

			//电子围栏数据
			result.PFencIn += gps_mils.GetPFencIn();
			result.PFencOuter += gps_mils.GetPFencOuter();

		}

		#endregion
	}
}
