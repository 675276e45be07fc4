/*
 * Manages device authorizations that let one customer account grant another account access to a
 * terminal, stored as EmpowerManage rows through repositories obtained from the service locator.
 * Save validates the terminal, grantee, end time and ownership, then either extends the grantee's
 * latest live grant or inserts a new one. The list methods read grants from the grantee side
 * (GetAuthorizedList, GetAuthorizedDict) or the grantor side (GetList), join them with vehicle and
 * customer lookups, and delete rows whose linked account no longer loads. Every write goes through
 * the factory's unit of work and is only persisted when Commit runs.
 */
namespace Raldatro.GpsBasicsBll.UserInfo
{
    using Raldatro.Framework.Infrastructure;
    using Raldatro.GpsBasicsBll.UserSort;
    using Raldatro.GpsModel;
    using Raldatro.GpsModel.User4s;
    using Raldatro.LocationService.Dtos.ErrEnumDto;
    using Raldatro.LocationService.Dtos.UserInfo;
    using Raldatro.LocationService.Infrastructure;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    /// <summary>
    /// 授权服务
    /// </summary>
    public class EmpowerServerBll
    {
        /// <summary>
        /// 添加授权
        /// </summary>
        /// <param name="data">添加授权传入对象</param>
        /// <returns>成功code为200，失败500，2000-终端不存在，1000-授权用户不存在，500-到期时间不能小于当前时间，50019-终端不属于该客户，1007-授权失败，不能授权给自己</returns>
        public ApiErrDto Save(EmpowerAddDto data)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var empowerRepositoty = db.CreateEmpowerManage();
            var sortRepository = db.CreateGpsUserSort();
            // The terminal is looked up by Macid, and a missing terminal ends the call with the
            // not-exists code before any other check runs.
            var vehicleInfo = new GpsUserBll().LoadByMacid(data.Macid);
            if (vehicleInfo == null) return ApiErrDto.ERR_GPS_ALARM_GPSVEHICLE_NOT_EXISTS;

            // The grantee is matched by login name (username), and its Id, not the name, is what
            // gets stored as Authorized.
            var sortInfo = sortRepository.Query().Where(o => o.username == data.Authorized).FirstOrDefault();
            //授权用户不存在
            if (sortInfo == null)
                return ApiErrDto.ERR_EMPOWER_AUTHORIZE_NOT_EXISTS;
            //到期时间不能小于当前时间
            if (data.EndTime.GetDateTime() < DateTime.UtcNow)
                return ApiErrDto.ERR_EMPOWER_ENDTIME_BEYOND;
            //终端不属于该客户
            if (data.CustId != vehicleInfo.SortID)
                return ApiErrDto.ERR_EMPOWER_CUSTID;
            //授权失败，不能授权给自己
            if (sortInfo.Id == vehicleInfo.SortID)
                return ApiErrDto.ERR_EMPOWER_FAIL;
            //功能列表检查
            var ids = data.FunctionList.Split(',').ToList();
            // Duplicate ids are dropped, so "3,1,3" yields the set {1,3}. int.Parse throws on any
            // non-numeric or empty item, such as the gap in "1,,2", so such input never reaches
            // the database.
            var idHs = new HashSet<int>();
            foreach (var id in ids)
            {
                var iId = int.Parse(id);
                if (idHs.Contains(iId)) continue;
                idHs.Add(iId);
            }

            // Loads every grant of this terminal to this grantee and, in memory, keeps only the
            // one with the latest EndTime.
            var empowerInfo = empowerRepositoty.Query().Where(o => o.Macid == data.Macid && o.Authorized == sortInfo.Id)
                    .ToList().OrderByDescending(o => o.EndTime).FirstOrDefault();
            if (empowerInfo != null && empowerInfo.EndTime > DateTime.UtcNow)//判断授权是否过期，如果过期添加，没过期进行修改
            {
                // This extends the grant in place. A live grant ending tomorrow gets the new
                // EndTime and function list, while its StartTime and CustId stay as stored.
                empowerInfo.EndTime = data.EndTime.GetDateTime();
                empowerInfo.FunctionList = idHs.ToList();
                empowerInfo.IsExpire = 0;
                empowerRepositoty.Update(empowerInfo);
            }
            else
            {
                // Reached when no grant exists or the latest one has already ended. Expired rows
                // are left untouched and a fresh row is added beside them.
                var entity = new EmpowerManage
                {
                    Macid = data.Macid,
                    Authorized = sortInfo.Id,//授权人
                    CustId = data.CustId,//授权客户ID
                    EndTime = data.EndTime.GetDateTime(),
                    StartTime = data.StartTime.GetDateTime(),
                    EquipmentId = vehicleInfo.Id,
                    FunctionList = idHs.ToList(),
                    IsExpire = 0
                };
                empowerRepositoty.Insert(entity);
            }
            // A Commit that affects zero rows is reported as a save failure rather than success.
            return (db.GetUnitOfWork().Commit() > 0 ? ApiErrDto.SUCCESS : ApiErrDto.ERR_EMPOWER_SAVE_FAILD);
        }
		/// <summary>
		/// 授权删除
		/// </summary>
		/// <param name="empowerId">授权ID</param>
		/// <param name="custId">授权客户ID</param>
		public bool Delete(Guid empowerId, Guid custId)
		{ 
			var db = ServiceLocator.Instance.GetService<IRepositoryFactory>(); 
			var empowerRepositoty = db.CreateEmpowerManage(); 
			// Requiring CustId as well as Id means a grant is only removed for the customer who
			// issued it. An unmatched pair returns false without committing.
			var empowerInfo = empowerRepositoty.Query().Where(o => o.Id == empowerId && o.CustId == custId).FirstOrDefault(); 
			if (empowerInfo == null) 
				return false; 
			empowerRepositoty.Delete(empowerInfo); 
			return (db.GetUnitOfWork().Commit() > 0); 
		}
        /// <summary>
        /// 获取授权数据
        /// </summary>
        /// <param name="loginId">cust id or authorized id</param>
        public List<EmpowerDto> GetAuthorizedList(Guid loginId)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var empowerRepositoty = db.CreateEmpowerManage();

            // Selects grants where loginId is the grantee and EndTime is still ahead, newest
            // AddTime first.
            var eList = empowerRepositoty.Query().Where(o => o.Authorized == loginId && o.EndTime > DateTime.UtcNow).OrderByDescending(o => o.AddTime).ToList();
            var custList = new List<Guid>();
            foreach (var item in eList)
                custList.Add(item.Authorized);
            var result = new List<EmpowerDto>();
            // No live grants means no further lookups, and an empty list is returned.
            if (custList.Count == 0) return result;

            var custName = "";
            // The grantee's own record supplies Authorized (deptname) and AuthorizedName
            // (username) for every row.
            var currentCust = new GpsUserSortBll().Load(loginId);
            if (currentCust != null) custName = currentCust.deptname;

            // Vehicle and grantor lookups are batched by key, so the loop does dictionary reads
            // instead of one query per grant. A missing key leaves that row's display fields as
            // empty strings.
            var vehicleDict = new GpsUserBll().LoadDictByMacids(eList.Select(p => p.Macid).ToArray());
            var custDict = new GpsUserSortBll().GetDict(eList.Select(p => p.CustId).ToArray());

            var isDel = false;
            foreach (var item in eList)
            {
                var plateNumber = "";
                var vehicleName = "";
                var custName2 = "";
                GpsUser vehicle;
                if (vehicleDict.TryGetValue(item.Macid, out vehicle))
                {
                    plateNumber = vehicle.platenumber;
                    vehicleName = vehicle.fullName;
                }

                GpsUserSort cust;
                if (custDict.TryGetValue(item.CustId, out cust))
                {
                    custName2 = cust.username;
                }
                // If the grantee record no longer loads, every grant in eList is queued for
                // deletion and the result stays empty.
                if (currentCust == null)
                {
                    isDel = true;
                    empowerRepositoty.Delete(item);
                    continue;
                }
                result.Add(new EmpowerDto
                {
                    EmpowerId = item.Id.ToString("n"),
                    CustId = item.CustId.ToString("n"),
                    Authorized = custName,
                    Macid = item.Macid,
                    EquipmentId = item.EquipmentId.ToString("n"),
                    StartTime = item.StartTime.GetTime(),
                    EndTime = item.EndTime.GetTime(),
                    FunctionList = item.FunctionList,
                    IsExpire = 0,
                    AddTime = item.AddTime.GetTime(),
                    PlateNumber = plateNumber,
                    VehicleName = vehicleName,
                    AuthorizedName = currentCust.username,
                    CustName = custName2
                });
            }
            // Queued deletions are only persisted here, after the loop, and only when at least one
            // was queued.
            if (isDel) db.GetUnitOfWork().Commit();
            return result;
        }
        /// <summary>
        /// Maps each Macid the grantee holds a live grant for to its function list. Rows arrive
        /// newest first and each later row overwrites the key, so when a terminal has grant A added
        /// earlier and grant B added later, A's FunctionList is the one kept.
        /// </summary>
        public Dictionary<string, EmpowerUtcDto> GetAuthorizedDict(Guid loginId)
        {
            var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var empowerRepositoty = db.CreateEmpowerManage();
            var eList = empowerRepositoty.Query().Where(o => o.Authorized == loginId && o.EndTime > DateTime.UtcNow).OrderByDescending(o => o.AddTime).ToList();
            var p = new Dictionary<string, EmpowerUtcDto>();
            foreach (var item in eList)
            {
                p[item.Macid] = new EmpowerUtcDto()
                {
                    Macid = item.Macid,
                    FunctionList = item.FunctionList
                };
            }
            return p;
        }
		/// <summary>
		/// 获取授权数据
		/// </summary>
		/// <param name="loginId">授权客户</param>
		/// <param name="type">1获取所有授权，0授权列表</param>
		public List<EmpowerDto> GetList(Guid loginId, int type)
		{
			var db = ServiceLocator.Instance.GetService<IRepositoryFactory>();
			var empowerRepositoty = db.CreateEmpowerManage();
			// By default only live grants that this customer issued are listed.
			var eList = empowerRepositoty.Query().Where(o => o.CustId == loginId && o.EndTime > DateTime.UtcNow)
				.OrderByDescending(o => o.AddTime).ToList();
			// type 1 replaces that list with every grant the customer issued, expired ones
			// included. Any other type value keeps the live-only list.
			if (type == 1)
			{
				eList = empowerRepositoty.Query().Where(o => o.CustId == loginId)
				.OrderByDescending(o => o.AddTime).ToList();
			}
			var custList = new List<Guid>();
			foreach (var item in eList)
				custList.Add(item.Authorized);
			var result = new List<EmpowerDto>();
			if (custList.Count == 0) return result;

			var currentCust = new Raldatro.GpsBasicsBll.UserSort.GpsUserSortBll().Load(loginId);
			// Grantees are looked up in one batch by the Authorized ids collected above.
			var custDict = new Raldatro.GpsBasicsBll.UserSort.GpsUserSortBll().GetDict(custList.ToArray());
			var vehicleDict = new GpsUserBll().LoadDictByMacids(eList.Select(p => p.Macid).ToArray());

			var isDel = false;
			foreach (var item in eList)
			{
				GpsUserSort cust;
				custDict.TryGetValue(item.Authorized, out cust);
				// A grant whose grantee no longer exists is queued for deletion and left out of
				// the result.
				if (cust == null)
				{
					isDel = true;
					empowerRepositoty.Delete(item);
					continue;
				}
				var plateNumber = "";
				var vehicleName = "";
				GpsUser vehicle;
				if (vehicleDict.TryGetValue(item.Macid, out vehicle))
				{
					plateNumber = vehicle.platenumber;
					vehicleName = vehicle.fullName;
				}
				// IsExpire is derived at read time: it is 1 when EndTime has passed, which can
				// only happen in the type 1 view.
				result.Add(new EmpowerDto
				{
					EmpowerId = item.Id.ToString("n"),
					CustId = item.CustId.ToString("n"),
					Authorized = cust.deptname,
					Macid = item.Macid,
					EquipmentId = item.EquipmentId.ToString("n"),
					StartTime = item.StartTime.GetTime(),
					EndTime = item.EndTime.GetTime(),
					FunctionList = item.FunctionList,
					IsExpire = (item.EndTime > DateTime.UtcNow ? 0 : 1),
					AddTime = item.AddTime.GetTime(),
					PlateNumber = plateNumber,
					VehicleName = vehicleName,
					AuthorizedName = cust.username,
					CustName = currentCust.username
				});
			}
			if (isDel) db.GetUnitOfWork().Commit();
			return result;
		}
    }
}
