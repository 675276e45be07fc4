/*
 * Builds paged and Excel-export lists of a customer's sub-user devices that are offline, about to
 * expire or already expired, selected from the GpsUserCache repository by time windows computed
 * from the request's range values in seconds. Each query filters rows whose ParentPath contains
 * the requested customer id and takes their Ids as device keys. Those keys are then batch-loaded
 * into GpsUser and GpsEquipment dictionaries. Every row is joined with its user, its equipment and
 * its cached GpsUserSort to fill the output DTOs. Rows lacking a user or sort record are dropped.
 * SetTime turns the seconds held in status into the text used for export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Repositories;
using System.Collections;
using Raldatro.LocationService.Infrastructure.Data;
using Raldatro.GpsBasicsBll.Optimization.EquipmentList;

namespace Raldatro.GpsBasicsBll.UserInfo
{
	public class GetSubUserStatusListBll
	{
		/// <summary>
		/// Type "3" selects the offline list; every other type value, including unknown ones, goes
		/// to the expiry list.
		/// </summary>
		public GetSubUserStatusListDto GetUserList(GetSubUserStatusParameterDto dto,Guid id)
		{
			if (dto.type=="3")
			{
				return GetUserOfflineList(dto, id);
			}
			else
			{
				return GetUserExpireList2(dto, id);
			}
		}

		public GetSubUserStatusListDto GetUserExpireList2(GetSubUserStatusParameterDto dto, Guid id)
		{
			DateTime formTime;
			DateTime toTime;
			Guid guid = Guid.Parse(dto.custId);

			IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

			var repository = repositoryFactory.CreateGpsUserCache();
			bool expire = false;
			// Default filter and order, used as they stand when type is neither "1" nor "2": all
			// rows under the customer, ordered by AddTime.
			Expression<Func<GpsUserCache, bool>> where = row => row.ParentPath.Contains(Guid.Parse(dto.custId));
			Expression<Func<GpsUserCache, DateTime>> orderBy = row => row.AddTime;

			if (dto.type == "1")
			{
				// Upcoming expiry: the window runs forward from now, with range[0] and range[1] as
				// offsets in seconds, and "0" meaning now or an open end in 2100. For example,
				// range ["0","604800"] keeps rows expiring within the next seven days.
				formTime = dto.range[0] == "0" ? DateTime.UtcNow : DateTime.UtcNow.AddSeconds(double.Parse(dto.range[0]));
				toTime = dto.range[1] == "0" ? DateTime.Parse("2100-01-01") : DateTime.UtcNow.AddSeconds(double.Parse(dto.range[1]));

				// "platform" compares blockdate; any other expireType compares out_time.
				if (dto.expireType == "platform")
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.blockdate > formTime && row.blockdate < toTime;
					orderBy = row => row.blockdate;
				}
				else
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.out_time > formTime && row.out_time < toTime;
					orderBy = row => row.out_time;
				}
			}
			else if (dto.type == "2")
			{
				// Already expired: the window runs backward, so range[1] gives the older bound and
				// range[0] the newer one. A "0" gives a lower bound of 1990 or an upper bound of
				// now plus 30 minutes. Both bounds are strict comparisons.
				formTime = dto.range[1] == "0" ? DateTime.Parse("1990-01-01") : DateTime.UtcNow.AddSeconds(-double.Parse(dto.range[1]));
				toTime = dto.range[0] == "0" ? DateTime.UtcNow.AddMinutes(30) : DateTime.UtcNow.AddSeconds(-double.Parse(dto.range[0]));
				if (dto.expireType == "platform")
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.blockdate > formTime && row.blockdate < toTime;
					orderBy = row => row.blockdate;
				}
				else
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.out_time > formTime && row.out_time < toTime;
					orderBy = row => row.out_time;
				}
				// Tells GetExpiredData to flip the sign so elapsed time since expiry comes out
				// positive.
				expire = true;
			}

			var total = 0;

			var dbList = repository
					.Page()
					.Where(where)
					.OrderBy(orderBy)
					.Size(dto.pageSize)
					.GetResult(ref total, dto.currentPage).ToList();
			// The cache row Id is used as the device macid key for both the user and equipment
			// lookups.
			var keyList = dbList.Select(p => p.Id).ToList();
			

			var userDict =GetGpsUserData(keyList);
			var equipmentDic = GetGpsEquipmentDic(keyList);

			var result = new GetSubUserStatusListDto();
			var data  =GetExpiredData(userDict, equipmentDic, dbList, dto.expireType, expire);
			result.retcode = "0";
			result.retmsg = "OK";
			result.data.AddRange(data);
			result.summary.total = total;
			// Rounds up a partial page, e.g. 45 rows at pageSize 20 give 3 pages.
			result.summary.pageCount = (int)Math.Ceiling(total * 1.0 / dto.pageSize);
			result.summary.pageNo = dto.currentPage;
			result.summary.pageSize = dto.pageSize;
			return result;
		}

		/// <summary>
		/// Converts cache rows to DTOs in input order, so the repository's ordering is kept. status
		/// holds a signed seconds count, the ms difference divided by 1000, that SetTime later
		/// formats.
		/// </summary>
		private List<GetSubUserStatusListDataDto> GetExpiredData(IDictionary<string, GpsUser> userDict, Dictionary<string, GpsEquipment> equipmentDic, List<GpsUserCache> vehicleList, string expireType,bool expire)
		{
			var result = new List<GetSubUserStatusListDataDto>();
			// The reference point is midnight UTC of today, not the current instant, so the
			// remaining time is measured from the start of the day.
			long currentTime = Extend.GetTime(DateTime.UtcNow.Date);
			long days = 0;
			// With expire false, status is time left until the expiry date. With expire true the
			// difference is negated, giving time elapsed since expiry.
			int type = expire?-1:1;
			var dictUserSort = new Dictionary<Guid, GpsUserSort>();
			foreach (var vehicle in vehicleList)
			{
				if (expireType == "user")
				{
					days = (type * (Extend.GetTime(vehicle.out_time) - currentTime)) / 1000;
				}
				else if (expireType == "platform")
				{
					days = type * ((Extend.GetTime(vehicle.blockdate) - currentTime) / 1000);
				}
				GpsUser userResult;
				// Rows whose macid has no loaded GpsUser are skipped.
				if (!userDict.TryGetValue(vehicle.Id, out userResult))
				{
					continue;
				}
				GpsUserSort sortResult;
				// GpsUserSort records are cached per SortID for this call only. A null load skips
				// the row and is not cached, so the same SortID is queried again on its next row.
				if (!dictUserSort.TryGetValue(userResult.SortID, out sortResult))
				{
					sortResult = GetGpsUserSort(userResult.SortID);
					if (sortResult == null)
					{
						continue;
					}
					dictUserSort.Add(userResult.SortID, sortResult);
				}
				var sortData = dictUserSort[userResult.SortID];
				// Indexes the equipment dictionary by the user's macid.
				var equipmentModel = equipmentDic[userResult.macid];
				var resultDto = new GetSubUserStatusListDataDto()
				{
					carNo = userResult.fullName,
					custId = userResult.SortID,
					custMobile = sortData.tel,
					custName = sortData.deptname,
					imei = userResult.macid,
					platformExpire = Extend.GetTime(userResult.blockdate),
					productType = equipmentModel.macname,
					status = days,
					userExpire = Extend.GetTime(userResult.out_time),
					userId = userResult.Id,
					userName = userResult.fullName,
					heart_time = 0,
					sim=Extend.TrimNull(userResult.sim),
					contact=Extend.TrimNull(userResult.linkname),
					contactPhone=Extend.TrimNull(userResult.linktel)
				};
				
				result.Add(resultDto);
			}
			return result;
		}

		/// <summary>
		/// Lists devices whose last heartbeat falls between range[1] and range[0] seconds ago. For
		/// example, ["3600","86400"] keeps devices silent for one to twenty-four hours. Ascending
		/// HeartTime puts the longest-silent devices first.
		/// </summary>
		private GetSubUserStatusListDto GetUserOfflineList(GetSubUserStatusParameterDto dto, Guid loginId)
		{
			var data = new List<GetSubUserStatusListDataDto>();
			var result = new GetSubUserStatusListDto();
			long fromTimeS = long.Parse(dto.range[0]);
			long toTimeS = long.Parse(dto.range[1]);
			var time =  DateTime.UtcNow.AddSeconds(-fromTimeS);
			// A range[1] of 0 leaves the lower bound at the Unix epoch, so there is no maximum
			// offline duration.
			var fromTime = DateTime.SpecifyKind(DateTime.Parse("1970-01-01"), DateTimeKind.Utc);
			if (toTimeS != 0)
			{
				fromTime = DateTime.UtcNow.AddSeconds(-toTimeS);
			}

			IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
			var repository = repositoryFactory.CreateGpsUserCache();

			Expression<Func<GpsUserCache, bool>> where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.HeartTime > fromTime && row.HeartTime < time;
			Expression<Func<GpsUserCache, DateTime?>> orderBy = row => row.HeartTime;

			int total = 0;
			var dbList = repository
				.Page()
				.Where(where)
				.OrderBy(orderBy)
				.Size(dto.pageSize)
				.GetResult(ref total, dto.currentPage).ToList();

			var keyList = dbList.Select(p => p.Id).ToList();
		

		
			var userDict = GetGpsUserData(keyList);
			var equipmentDic = GetGpsEquipmentDic(keyList);

			data.AddRange(GetData(userDict, equipmentDic, dbList));
			result.retcode = "0";
			result.retmsg = "OK";
			result.data.AddRange(data.ToList());
			result.summary.total = total;
			result.summary.pageCount = (int)Math.Ceiling(total * 1.0 / dto.pageSize);
			result.summary.pageNo = dto.currentPage;
			result.summary.pageSize = dto.pageSize;
			return result;
		}

		/// <summary>
		/// Returns the full descending range from UserEquipmentListBLL for the customer between
		/// fromTime and time, without paging.
		/// </summary>
		private IDictionary<string, double> GetKeyToExcel(Guid custId, long fromTime, long time)
		{
			
			UserEquipmentListBLL redisBll = new UserEquipmentListBLL();
			var result = redisBll.GetRangeDesc(custId, fromTime, time);
			return result;
		}

		/// <summary>
		/// Same range query as GetKeyToExcel, but skipping (currentPage - 1) * pageSize entries.
		/// For example, page 3 at size 20 starts at offset 40.
		/// </summary>
		private IDictionary<string,double> GetKey(Guid custId, long fromTime, long time, int currentPage, int pageSize)
		{
			UserEquipmentListBLL redisBll = new UserEquipmentListBLL();
			var result = redisBll.GetRangeDesc(custId, fromTime, time, (currentPage - 1) * pageSize, pageSize);
			return result;
		}


		/// <summary>
		/// Loads users in chunks of 2000 macids per LoadByMacids call. If a macid appears twice,
		/// the later user overwrites the earlier one.
		/// </summary>
		private IDictionary<string, GpsUser> GetGpsUserData(List<string> list)
		{
			var subsection = new Subsection();
			var listTotal = subsection.ArraySub<string>(list, 2000);
			var result = new Dictionary<string,GpsUser>();
			foreach (var l in listTotal)
			{
				var users = new GpsUserBll().LoadByMacids(l.ToArray());
				foreach (var user in users)
				{
					result[user.macid] = user;
				}
			}
			return result;
		}
		/// <summary>
		/// Same 2000-item chunking as GetGpsUserData, but the first equipment seen for a Macid is
		/// kept and later duplicates are ignored.
		/// </summary>
		private Dictionary<string, GpsEquipment> GetGpsEquipmentDic(List<string> list)
		{
			var result = new Dictionary<string, GpsEquipment>();
			var subsection = new Subsection();
			var listTotal = subsection.ArraySub<string>(list, 2000);
			GpsEquipmentBll gpsEquipmentBll = new GpsEquipmentBll();
			foreach (var l in listTotal)
			{
				var equipments = gpsEquipmentBll.LoadOrDefault(l.ToArray());
				foreach (var equipment in equipments)
				{
					if (!result.ContainsKey(equipment.Macid))
					{
						result.Add(equipment.Macid, equipment);
					}
					
				}
			}
			return result;
		}

		/// <summary>
		/// Offline counterpart of GetExpiredData, filling heart_time and a status equal to seconds
		/// since the last heartbeat.
		/// </summary>
		private List<GetSubUserStatusListDataDto> GetData(IDictionary<string, GpsUser> userDict, Dictionary<string, GpsEquipment> equipmentDic, List<GpsUserCache> data)
		{
			int k = 0;
			var result = new List<GetSubUserStatusListDataDto>();
			var dictUserSort = new Dictionary<Guid, GpsUserSort>();
			foreach (var singleData in data)
			{
				// k advances before any skip, so ids of kept rows can have gaps.
				k++;
				var dto = new GetSubUserStatusListDataDto();
				var equipmentModel = equipmentDic[singleData.Id];
				GpsUser userResult;
				if (!userDict.TryGetValue(singleData.Id,out userResult))
				{
					continue;
				}
				GpsUserSort sortResult;
				if (!dictUserSort.TryGetValue(userResult.SortID, out sortResult))
				{
					sortResult = GetGpsUserSort(userResult.SortID);
					if (sortResult == null)
					{
						continue;
					}
					dictUserSort.Add(userResult.SortID, sortResult);
				}
				dto.id = k;
				dto.carNo = userResult.fullName;
				dto.custId = userResult.SortID;
				dto.custMobile = sortResult.tel;
				dto.custName = sortResult.deptname;
				dto.imei = userResult.macid;
				dto.platformExpire = Extend.GetTime(userResult.blockdate);
				dto.productType = equipmentModel.macname;
				// Seconds between now and HeartTime, measured from the current instant rather than
				// from midnight.
				dto.status = (Extend.GetTime(DateTime.UtcNow) - Extend.GetTime(singleData.HeartTime)) / 1000;
				dto.userExpire = Extend.GetTime(userResult.out_time);
				dto.userId = userResult.Id;
				dto.userName = userResult.fullName;
				dto.heart_time = Extend.GetTime(singleData.HeartTime);
				dto.sim= Extend.TrimNull(userResult.sim);
				result.Add(dto);
			}
			
			return result;
		}

		/// <summary>
		/// 导出excel
		/// </summary>
		public List<GetSubUserStatusListDataToExcelDto> GetOfflineDataToExcel(GetSubUserStatusParameterDto dto, double timeZone)
		{
			// Runs the same offline filter as GetUserOfflineList but without paging, then returns
			// every match formatted for export.
			IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
			var repository = repositoryFactory.CreateGpsUserCache();

			long fromTimeS = long.Parse(dto.range[0]);
			long toTimeS = long.Parse(dto.range[1]);
			var time = DateTime.UtcNow.AddSeconds(-fromTimeS);
			var fromTime = DateTime.SpecifyKind(DateTime.Parse("1970-01-01"), DateTimeKind.Utc);
			if (toTimeS != 0)
			{
				fromTime = DateTime.UtcNow.AddSeconds(-toTimeS);
			}
			Expression<Func<GpsUserCache, bool>> where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.HeartTime > fromTime && row.HeartTime < time;
			Expression<Func<GpsUserCache, DateTime?>> orderBy = row => row.HeartTime;
			var dbList = repository.Query().Where(where).OrderBy(orderBy).ToList();
			
			var keyList = dbList.Select(p => p.Id).ToList();
			var userDict = GetGpsUserData(keyList);
			var equipmentDic = GetGpsEquipmentDic(keyList);


			int k = 0;
			var result = new List<GetSubUserStatusListDataToExcelDto>();
			var dictUserSort = new Dictionary<Guid, GpsUserSort>();
			foreach (var data in dbList)
			{
				k++;
				var dto2  = new GetSubUserStatusListDataToExcelDto();

				var equipmentModel = equipmentDic[data.Id];
				GpsUser userResult;
				if (!userDict.TryGetValue(data.Id, out userResult))
				{
					continue;
				}
				GpsUserSort sortResult;
				if (!dictUserSort.TryGetValue(userResult.SortID,out sortResult))
				{
					sortResult = GetGpsUserSort(userResult.SortID);
					if (sortResult == null)
					{
						continue;
					}
					dictUserSort.Add(userResult.SortID, sortResult);
				}
					dto2.id = k;
					dto2.carNo = userResult.fullName;
					dto2.custId = userResult.SortID; 
					dto2.custMobile = sortResult.tel;
					dto2.custName = sortResult.deptname;
					dto2.imei = userResult.macid;
					// Dates are shifted by timeZone hours and rendered with the default DateTime
					// string format.
					dto2.platformExpire = userResult.blockdate.AddHours(timeZone).ToString();
					dto2.productType = equipmentModel.macname;
					// The offline duration is passed through SetTime, so the cell shows only its
					// largest whole unit.
					dto2.status = SetTime((Extend.GetTime(DateTime.UtcNow) - Extend.GetTime(data.HeartTime)) / 1000);
					dto2.userExpire = userResult.out_time.AddHours(timeZone).ToString();
					dto2.userId = userResult.Id;
					dto2.userName = userResult.fullName;
					dto2.heart_time = Extend.GetDateTime(Extend.GetTime(data.HeartTime)).AddHours(timeZone).ToString();
					dto2.sim = Extend.TrimNull(userResult.sim);
					result.Add(dto2);
				

			}

			return result;
		}

		/// <summary>
		/// Export form of GetUserExpireList2: the same window logic without paging, with rows built
		/// by GetExpiredData and then converted to text columns.
		/// </summary>
		public List<GetExpiredListToExcelDto> GetExpireDataToExcel(GetSubUserStatusParameterDto dto, double timeZone)
		{
			DateTime formTime;
			DateTime toTime;
			Guid guid = Guid.Parse(dto.custId);

			IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

			var repository = repositoryFactory.CreateGpsUserCache();
			bool expire = false;
			Expression<Func<GpsUserCache, bool>> where = row => row.ParentPath.Contains(Guid.Parse(dto.custId));
			Expression<Func<GpsUserCache, DateTime>> orderBy = row => row.AddTime;

			if (dto.type == "1")
			{
				formTime = dto.range[0] == "0" ? DateTime.UtcNow : DateTime.UtcNow.AddSeconds(double.Parse(dto.range[0]));
				toTime = dto.range[1] == "0" ? DateTime.Parse("2100-01-01") : DateTime.UtcNow.AddSeconds(double.Parse(dto.range[1]));
				if (dto.expireType == "platform")
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.blockdate > formTime && row.blockdate < toTime;
					orderBy = row => row.blockdate;
				}
				else
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.out_time > formTime && row.out_time < toTime;
					orderBy = row => row.out_time;
				}
			}
			else if (dto.type == "2")
			{
				formTime = dto.range[1] == "0" ? DateTime.Parse("1990-01-01") : DateTime.UtcNow.AddSeconds(-double.Parse(dto.range[1]));
				toTime = dto.range[0] == "0" ? DateTime.UtcNow.AddMinutes(30) : DateTime.UtcNow.AddSeconds(-double.Parse(dto.range[0]));
				if (dto.expireType == "platform")
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.blockdate > formTime && row.blockdate < toTime;
					orderBy = row => row.blockdate;
				}
				else
				{
					where = row => row.ParentPath.Contains(Guid.Parse(dto.custId)) && row.out_time > formTime && row.out_time < toTime;
					orderBy = row => row.out_time;
				}
				expire = true;
			}
			var dbList = repository
					.Query()
					.Where(where)
					.OrderBy(orderBy).ToList();
			var keyList = dbList.Select(p => p.Id).ToList();


			var userDict = GetGpsUserData(keyList);
			var equipmentDic = GetGpsEquipmentDic(keyList);
			var list = new List<GetExpiredListToExcelDto>();


			int k = 0;
			var data = GetExpiredData(userDict, equipmentDic, dbList, dto.expireType, expire);
			var gpsUserBll = new GpsUserBll();
			foreach (GetSubUserStatusListDataDto userResult in data)
			{
				k++;
				var dto2 = new GetExpiredListToExcelDto();
				var dataMapper = new Raldatro.Framework.Data.DataMapper(false);
				// DataMapper copies matching properties, and the lines below overwrite the date
				// and status fields with formatted text.
				dataMapper.Copy(userResult, dto2);
				// The DTO's millisecond values are turned back into DateTime, shifted by timeZone
				// hours and cut to the date.
				dto2.userExpire = Extend.GetDateTime(userResult.userExpire).AddHours(timeZone).ToString("yyyy-MM-dd");
				dto2.platformExpire = Extend.GetDateTime(userResult.platformExpire).AddHours(timeZone).ToString("yyyy-MM-dd");
				if (dto.type == "1")
				{
					// Type "1" rows read as time remaining until expiry, and the other types as
					// time since expiry.
					dto2.status = string.Format("{0}后过期", SetTime(userResult.status));
				}
				else
				{
					dto2.status = dto.type = string.Format("已过期{0}", SetTime(userResult.status));
					
				}
				// id is renumbered from 1 over the rows GetExpiredData kept, so export ids have no
				// gaps.
				dto2.id = k;
				list.Add(dto2);
			}
			return list;
		}


		/// <summary>
		/// Loads a single sort record by id on every call, with no caching of its own; callers keep
		/// their own per-call dictionary.
		/// </summary>
		public GpsUserSort GetGpsUserSort(Guid id)
		{
			IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

			var repository = repositoryFactory.CreateGpsUserSort();
			return repository.Load(id);
		}

		/// <summary>
		/// 时间转换
		/// </summary>
		/// <param name="msecond">时间（单位：秒）</param>
		public string SetTime(double msecond)
		{
			// Round(x + 0.5) - 1 acts as a floor for non-whole x. For example, 90000 seconds gives
			// 90000/86400 ≈ 1.04, Round(1.54) = 2, so day = 1.
			double day = Math.Round((msecond / 86400) + 0.5) - 1;
			// Hour and minute use what remains after the larger units. For example, 5400 seconds
			// gives day 0, then 5400/3600 = 1.5, Round(2.0) = 2, so hour = 1.
			double hour = Math.Round((msecond - day * 86400) / 3600 + 0.5) - 1;
			double min = Math.Round((msecond - day * 86400 - hour * 3600) / 60 + 0.5) - 1;
			string result = "";
			// Only the largest positive unit is returned, so 90000 gives "1天" and 5400 gives
			// "1小时". Thirty seconds leaves all three at zero and yields an empty string.
			if (day > 0)
			{
				result = day.ToString() + "天";
			}
			else if (hour > 0)
			{
				result = hour.ToString() + "小时";
			}
			else if(min>0)
			{
				result = min.ToString()+"分";
			}
			return result;
		}


	}
}
