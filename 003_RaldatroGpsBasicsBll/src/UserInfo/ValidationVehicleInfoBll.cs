/*
 * Runs vehicle and cement transport order checks and bookkeeping, with every storage access going
 * through the repository factory from ServiceLocator and no state kept on the instance.
 * ValidationSD turns a plate number into a numeric status by checking in a fixed order: vehicle
 * record, authorization expiry, GPS freshness, and distance to the factory account's POIs.
 * InsertOutOrderRecord validates and authorizes an order, finds an administrative enclosure from
 * its city or area text, and rebinds the device to that enclosure. It then writes a
 * CarOrderRecords row and an OutOrderRecord. CementTransportList combines optional filter
 * expressions into one paged query and formats each row with times shifted by eight hours.
 * CementTransSingle and CementTransportModify load a single order by id and read or write its
 * "Opinion" extension value.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsBasicsBll.AdministrativeFence;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.report;
using Raldatro.LocationService.Infrastructure;
using System.Linq.Expressions;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.ReportsState;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.States;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Linq;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel.Enclosure;
using CityLevel = Raldatro.GpsModel.Enclosure.LevelEnum;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class ValidationVehicleInfoBll
    {
        /// <summary>
        /// The checks run in the order of the code comment's codes, and the first one that fails
        /// returns. An expired vehicle therefore reports 1 even if it is also offline or away from
        /// the factory.
        /// </summary>
        public int ValidationSD(string plateNumber, string applyId)
        {
            //返回0  正常
            //返回1  到期授权到期  
            //返回2  离线时间超过10分钟
            //返回3  离厂区域
            //返回4  数据为空
            //返回5  到期授权（月授权）
            if (plateNumber == "")
                return 4;
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var userRepository = repositoryFactory.CreateGpsUser();
            // The vehicle is matched on the exact plate number, and the first match is taken.
            var gpsUser = userRepository.Query().Where(o => o.platenumber == plateNumber).FirstOrDefault();
            if (gpsUser == null)
            {
                return 4;
            }
            if (gpsUser.blockdate < DateTime.UtcNow)
            {
                return 1;
            }

            var gpsStatus = new Status.GpsStatusBll().LoadOrDefault(gpsUser.macid);
            // When the status has no GpsTime, the Unix epoch is used instead. Adding ten minutes
            // to it is still far in the past, so such a vehicle always reports 2.
            DateTime userinDate = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc);
            var timeEffective = gpsStatus.GpsTime != null ? gpsStatus.GpsTime.Value : userinDate;
            // Offline test example: GpsTime 09:55 UTC gives 10:05. If now is 10:06, then 10:05 <
            // 10:06 and the method returns 2. If now is 10:04, it goes on.
            if (timeEffective.AddMinutes(10) < DateTime.UtcNow)
            {
                return 2;
            }

            // The POIs that count as the factory belong to the account whose id is in the
            // FactoryAccount app setting. An empty setting is reported as 3, the same as being
            // outside the factory.
            var factoryAccount = ConfigurationManager.AppSettings["FactoryAccount"];
            if (factoryAccount == "")
            {
                return 3;
            }
            var result = 0;
            var poiRepository = repositoryFactory.CreateGpsPOIList();
            // The setting is read with Guid.Parse, so it must hold GUID text. The newest-first
            // order does not change the outcome, because any single POI within range is enough.
            var poiList = poiRepository.Query().Where(row => row.UserId == Guid.Parse(factoryAccount)).OrderByDescending(row => row.Addtime).ToList();

            // A missing coordinate becomes 0.0, so the distance is measured from the point (0, 0).
            double    lat = gpsStatus.Lat != null ? gpsStatus.Lat.Value : 0.0;
            double    lon = gpsStatus.Lon != null ? gpsStatus.Lon.Value : 0.0;
            foreach (var poi in poiList)
            {
                var distance = RaldatroKit.Lib.GPS.MapDistance.GetDistance(lat, lon, poi.Lat, poi.Lng);
                // The vehicle counts as inside the factory area when GetDistance returns 2.0 or
                // less for any POI, in whatever unit that method uses.
                if (distance <= 2.0)
                {
                    result = 1;
                    break;
                }
            }
            // No POI in range, including an empty POI list, gives 3.
            if (result == 0)
            {
                return 3;
            }
            else
            {
                // Code 5 only appears for a vehicle that is online and at the factory and whose
                // authorization ends within the next month. For example, with blockdate 15 days
                // ahead it returns 5; with blockdate two months ahead it returns 0.
                if (gpsUser.blockdate > DateTime.UtcNow && gpsUser.blockdate < DateTime.UtcNow.AddMonths(1))
                {
                    return 5; //月授权
                }
            }

            return 0;
        }

        /// <summary>
        /// Checks run in order and return early, so no binding or record writing happens until the
        /// bill, vehicle, permission and enclosure have all passed.
        /// </summary>
        public ApiErrDto InsertOutOrderRecord(OutOrderRecordDto data, string applyId)
        {
            if (string.IsNullOrEmpty(data.BillNumber))
            {
                return ApiErrDto.OrderNumberNon;
            }
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userRepository = repositoryFactory.CreateGpsUser();
            var carOrderRepsitory = repositoryFactory.CreateCarOrderRecords();
            // The stored bill number is the bill concatenated with the plate: "B100" plus "ABC123"
            // gives "B100ABC123". The same bill with a different plate is therefore accepted, and
            // a duplicate returns the same code as a missing bill.
            string billNumber = data.BillNumber + data.PlateNumber;
            var billNumberData = carOrderRepsitory.Query().Where(p => p.BillNumber == billNumber).FirstOrDefault();
            if (billNumberData != null)
            {
                return ApiErrDto.OrderNumberNon;
            }
            
            // An unknown plate is reported as ApplyIdErr rather than as a missing object.
            var gpsUser = userRepository.Query().Where(o => o.platenumber == data.PlateNumber).FirstOrDefault();
            if (gpsUser == null)
            {
                return ApiErrDto.ApplyIdErr;
            }
            // The permission check on the device and applyId is passed through unchanged when it
            // is not Ok.
            var authorization = ProvingServerBll.ApplyIdPower(gpsUser.macid, applyId);
            if (authorization != ApiErrDto.Ok)
            {
                return authorization;
            }

            // enclosureSign becomes 1 only when some city-center row is found; enclosureId then
            // holds that row's Id as text.
            var enclosureId = "";
            var enclosureSign = 0;
            var enclosureRepository = repositoryFactory.CreateGpsCityCenter();
            // When Area is "non", the area is taken from the City text. Splitting on '市' removes
            // that character, so it is added back for matching. For "AB市CD市", the split gives
            // ["AB","CD",""], so the second-level name is "CD市" and the first-level fallback is
            // "AB市". For "AB市" the split gives ["AB",""], so only "AB市" is tried at the first
            // level.
            if (data.Area == "non")
            {
                var citys = data.City.Split('市');
                var appendCity = citys.Length > 1 ? citys[1] : "";
                if (citys.Length == 3)
                {
                    // The suffix is added back only when the split has three parts. "AB市CD" gives
                    // two parts, so it looks up "CD" without the suffix.
                    appendCity = appendCity = appendCity + "市";
                }
                
                if (!string.IsNullOrEmpty(appendCity))
                {
                    // The second-level name is tried first, and the first-level city is only a
                    // fallback.
                    var cityCenter = enclosureRepository.Query().Where(o=>o.Level == CityLevel.两级 && o.Name== appendCity).FirstOrDefault();
                    if (cityCenter != null)
                    {
                        enclosureId = cityCenter.Id.ToString();
                        enclosureSign = 1;
                    }
                }
                if (enclosureSign == 0)
                {
                    if (!string.IsNullOrEmpty(citys[0]))
                    {
                        citys[0] = citys[0] + "市";
                        var cityName = citys[0];
                        var cityCenter1 = enclosureRepository.Query().Where(o => o.Level == CityLevel.一级 && o.Name== cityName).FirstOrDefault();
                        if (cityCenter1 != null)
                        {
                            enclosureId = cityCenter1.Id.ToString();
                            enclosureSign = 1;
                        }
                    }
                }
                // This is written with Logger.Error whether or not a match was found, recording
                // the input JSON and the sign.
                Logger.Error(string.Format("共有City字段:参数{0}结果{1}", data.ToJson(), enclosureSign));
            }
            else
            {
                // Any other Area, including an empty one, is matched as given: Area at the second
                // level, then City at the first level, with no suffix handling.
                if (!string.IsNullOrEmpty(data.Area))
                {
                    var cityCenter = enclosureRepository.Query().Where(o => o.Level == CityLevel.两级 && o.Name== data.Area).FirstOrDefault();
                    if (cityCenter != null)
                    {
                        enclosureId = cityCenter.Id.ToString();
                        enclosureSign = 1;
                    }
                }
                if (enclosureSign == 0)
                {
                    if (!string.IsNullOrEmpty(data.City))
                    {
                        var cityCenter1 = enclosureRepository.Query().Where(o => o.Level == CityLevel.一级 && o.Name== data.City).FirstOrDefault();
                        if (cityCenter1 != null)
                        {
                            enclosureId = cityCenter1.Id.ToString();
                            enclosureSign = 1;
                        }
                    }
                }
            }
            // Neither level matched, so the method stops before touching the device binding or
            // writing any record.
            if (enclosureSign == 0)
            {
                return ApiErrDto.CityNonExistence;
            }
            // The device is unbound and then bound to the found enclosure. Both results are only
            // logged, and a failure does not stop the order from being written.
            bool unBinding = new BindingEquipmentBll().UnbindingEquipment(gpsUser.macid);
            bool binding = new BindingEquipmentBll().BindingEquipment(gpsUser.macid, Guid.Parse(enclosureId));
            Logger.Error(string.Format("解绑：{0} 绑定：{1}", unBinding, binding));

            // ParentPath is the department's own ParentPath plus its Id. This lets
            // CementTransportList's ParentPath.Contains(custid) find the order for this department
            // and for each ancestor listed.
            var depType = new GpsUserSortBll().Load(gpsUser.SortID);
            var parentPathSearch = new List<Guid>();
            parentPathSearch.AddRange(depType.ParentPath);
            parentPathSearch.Add(depType.Id);
            var carOrder = new OutOrderRecord
            {
                Macid = gpsUser.macid,
                BillNumber = billNumber,
                EnclosureId = enclosureId,
                EnclosureType = data.EnclosureType
            };
            // A FactoryTime of 0 means "now". The expected completion time below builds on this
            // value.
            var factoryTime = data.FactoryTime == 0 ? DateTime.UtcNow : data.FactoryTime.GetDateTime();
            // When CompleteTime is 0 the expected completion is five hours after factoryTime,
            // which is now when no FactoryTime was given.
            var completeTime = data.CompleteTime == 0 ? factoryTime.AddHours(5) : data.CompleteTime.GetDateTime();
            // A new order starts with Status 0 (shown as in transit) and CompleteTime at the Unix
            // epoch. The display methods treat that epoch value as not completed and show "---".
            var order = new CarOrderRecords
            {
                BillNumber = billNumber,
                Macid = gpsUser.macid,
                Area = data.Area,
                City = data.City,
                Detailed = data.Detailed,
                CustomerName = data.CustomerName,
                EnclosureId = enclosureId,
                FactoryTime = factoryTime,
                OrderNumber = data.OrderNumber,
                PlateNumber = data.PlateNumber,
                CustomerCode = data.CustomerCode,
                MaterialName = data.MaterialName,
                MaterialType = data.MaterialType,
                EnclosureType = data.EnclosureType,
                ExpectCompleteTime = completeTime,
                CompleteTime = new DateTime(1970, 01, 01, 0, 0, 0, DateTimeKind.Utc),
                PickupNum = data.PickupNum,
                Status = 0,
                UserId = gpsUser.SortID,
                ParentPath = parentPathSearch
            };
            // The order is committed first, then the OutOrderRecord is inserted. The result of
            // InsertCarOrderRecord is ignored, so the method returns Ok either way.
            InsertCarOrderRecord(order);
            new OutOrderRecordData().Insert(carOrder);
            return ApiErrDto.Ok;
        }

        /// <summary>
        /// Inserts the record and commits the unit of work. It returns true only when the commit
        /// reports more than zero affected rows.
        /// </summary>
        public bool InsertCarOrderRecord(CarOrderRecords data)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carOrder = repositoryFactory.CreateCarOrderRecords();
            carOrder.Insert(data);
            return repositoryFactory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// Only status 1 or 2 produces a filter. Any other value returns null, which means no
        /// status filter, so status 0 orders cannot be selected on their own.
        /// </summary>
        Expression<Func<CarOrderRecords, bool>> CompleteWhere(int completeT)
        {
            switch (completeT)
            {
                case 1:
                    return row => row.Status == completeT;
                case 2:
                    return row => row.Status == completeT;
            }
            return null;
        }

        /// <summary>
        /// 1 selects bulk ("S") and 2 selects bagged ("D"). Any other value returns null and
        /// matches both.
        /// </summary>
        Expression<Func<CarOrderRecords, bool>> PackWhere(int packT)
        {
            switch (packT)
            {
                case 1:
                    return row => row.MaterialType == "S";
                case 2:
                    return row => row.MaterialType == "D";
            }
            return null;
        }

        /// <summary>
        /// Search text must be at least three characters long. Shorter text, or a searchT other
        /// than 1 to 4, returns null and adds no filter. Type 4 matches the text in either City or
        /// Area.
        /// </summary>
        Expression<Func<CarOrderRecords, bool>> SearchWhere(int searchT, string searchInput)
        {
            if (!string.IsNullOrEmpty(searchInput) && searchInput.Length>2)
            {
                switch (searchT)
                {
                    case 1:
                        return row => row.BillNumber.Contains(searchInput);
                    case 2:
                        return row => row.PlateNumber.Contains(searchInput);
                    case 3:
                        return row => row.CustomerName.Contains(searchInput);
                    case 4:
                        return row => row.City.Contains(searchInput) || row.Area.Contains(searchInput);
                }
            }
            return null;
        }

        public CementTransportTableDto CementTransportList(Guid custid, int page, int limit,
            DateTime beginTime, DateTime endTime, string searchInput, int completeT, int packT, int searchT)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carOrder = repositoryFactory.CreateCarOrderRecords();

            // The range is capped at 31 days from beginTime. For example, begin on day 1 and end
            // 60 days later becomes day 1 plus 31. Both bounds are exclusive.
            if ((endTime.Subtract(beginTime).TotalDays) > 31)
                endTime = beginTime.AddDays(31);
            Expression<Func<CarOrderRecords, bool>> query1 = row => row.AddTime > beginTime && row.AddTime < endTime&&row.ParentPath.Contains(custid);

            // Each optional filter is And-ed in only when its builder returns non-null, so the
            // date and department conditions always apply.
            var complete = CompleteWhere(completeT);
            if (complete != null)
                query1 = query1.And(complete);

            var pack = PackWhere(packT);
            if (pack != null)
                query1 = query1.And(pack);

            var search = SearchWhere(searchT, searchInput);
            if (search != null)
                query1 = query1.And(search);

            Expression<Func<CarOrderRecords, DateTime>> query = row => row.AddTime;

            int count = 0;
            // Rows are sorted newest first by AddTime, limit rows per page. GetResult fills count
            // through the ref parameter, and that count is returned as totalCount.
            var result = carOrder.Page().Where(query1).OrderByDescending(query).Size(limit);
            var data = result.GetResult(ref count, page);

            var userSortList = new UserSort.GpsUserSortBll();
            // Department names for the whole page are fetched in one call, keyed by UserId. Rows
            // whose UserId is not found get an empty UserName.
            var request = userSortList.GetDict(data.Select(o => o.UserId).ToArray());

            var carOrderList = new List<CementTransportDto>();
            // Numbering restarts at 1 on every page, so Number is the position within the page,
            // not across all pages.
            var rowIndex = 1;
            foreach (var o in data)
            {
                string dept = "";
                if (request.TryGetValue(o.UserId, out GpsUserSort sort))
                {
                    dept = sort.deptname;
                }

                string signalWatch = "正常";
                // The completion column defaults to in transit for status 0, and becomes normal
                // for 1 and abnormal for 2.
                string completeWatch = "运输中";
                string stopWatch = "正常";
                string unloadWatch = "正常";
                string signalDes = "";
                string completeDes = "";
                string stopDes = "";
                string unloadDes = "";
                if (o.Status == 1)
                {
                    completeWatch = "正常";
                }
                else if (o.Status == 2)
                {
                    completeWatch = "异常";
                }

                // Only the keys NoSignal, StopCarOut and UnloadCargo switch their column to
                // abnormal and fill a description. Other keys are ignored.
                if (o.UnusualData.Count > 0)
                {
                    foreach (var item in o.UnusualData)
                    {
                        if (item.Key == "NoSignal")
                        {
                            signalWatch = "异常";
                            signalDes = GetDescribe(item.Value);
                        }
                        if (item.Key == "StopCarOut")
                        {
                            stopWatch = "异常";
                            stopDes = GetDescribe(item.Value);
                        }
                        if (item.Key == "UnloadCargo")
                        {
                            unloadWatch = "异常";
                            unloadDes = GetDescribe(item.Value);
                        }
                    }
                }
                string objId = "";
                // Each row runs its own lookup by macid. ObjId stays empty when no user has that
                // macid.
                var gpsuser = new GpsBasicsBll.UserInfo.GpsUserBll().LoadByMacid(o.Macid);
                if (gpsuser != null)
                {
                    objId = gpsuser.Id.ToString("n");
                }
                // Stored times are shown eight hours later than stored. CompleteTime shows "---"
                // when it is not after FactoryTime, which covers the epoch value set at insert.
                carOrderList.Add(new CementTransportDto
                {
                    Number = rowIndex,
                    AddTime = o.AddTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                    Id = o.Id.ToString("n"),
                    Detailed = o.Detailed,
                    BillNumber = o.BillNumber,
                    City = o.City + " " + o.Area,
                    CustomerCode = o.CustomerCode,
                    CustomerName = o.CustomerName,
                    EnclosureType = o.EnclosureType == 0 ? "行政区域" : "多边型围栏",
                    ExpectCompleteTime = o.ExpectCompleteTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                    FactoryTime = o.FactoryTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                    Macid = o.Macid,
                    OrderNumber = o.OrderNumber,
                    MaterialName = o.MaterialName,
                    MaterialType = o.MaterialType == "S" ? "散装" : "袋装",
                    PickupNum = o.PickupNum,
                    PlateNumber = o.PlateNumber,
                    Status = o.Status,
                    UserName = dept,
                    SignalM = signalWatch,
                    CompleteM = completeWatch,
                    StopM = stopWatch,
                    UnloadM = unloadWatch,
                    SignalDescribe = signalDes,
                    CompleteMDescribe = completeDes,
                    StopMDescribe = stopDes,
                    UnloadMDescribe = unloadDes,
                    ObjId = objId,
                    CompleteTime = o.CompleteTime <= o.FactoryTime ? "---" : o.CompleteTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss")
                });
                rowIndex++;
            }
            var tableData = new CementTransportTableDto
            {
                rows = carOrderList,
                totalCount = count
            };
            return tableData;
        }

        /// <summary>
        /// Builds the text by joining key:value pairs with no separator between pairs. For example,
        /// {"a":"1","b":"2"} gives "a:1b:2". The "time" value is parsed with DateTime.Parse,
        /// shifted by eight hours and reformatted, so text that cannot be parsed throws
        /// FormatException.
        /// </summary>
        private string GetDescribe(Dictionary<string, string> data)
        {
            string description = "";
            foreach (var item in data)
            {
                if (item.Key == "time")
                {
                    description = description + item.Key + ":" + DateTime.Parse(item.Value).AddHours(8).ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    description = description + item.Key + ":" + item.Value;
                }
            }
            return description;
        }

        /// <summary>
        /// An unknown id returns an empty DTO rather than null. Unlike the list, City and Area stay
        /// separate, Opinion comes from the extension data, and "---" is chosen by the epoch year.
        /// </summary>
        public CementTransportDto CementTransSingle(Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carOrder = repositoryFactory.CreateCarOrderRecords();
            var result = carOrder.Load(id);
            if (result == null)
                return new CementTransportDto();
            string dept = "";
            var deptData = new GpsBasicsBll.UserSort.GpsUserSortBll().Load(result.UserId);
            if (deptData != null)
            {
                dept = deptData.deptname;
            }
            return new CementTransportDto
            {
                AddTime = result.AddTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                Id = result.Id.ToString("n"),
                Detailed = result.Detailed,
                Area = result.Area,
                BillNumber = result.BillNumber,
                City = result.City,
                CustomerCode = result.CustomerCode,
                CustomerName = result.CustomerName,
                EnclosureType = result.EnclosureType == 0 ? "行政区域" : "多边型围栏",
                ExpectCompleteTime = result.ExpectCompleteTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                FactoryTime = result.FactoryTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss"),
                Macid = result.Macid,
                OrderNumber = result.OrderNumber,
                MaterialName = result.MaterialName,
                MaterialType = result.MaterialType == "S" ? "散装" : "袋装",
                PickupNum = result.PickupNum,
                PlateNumber = result.PlateNumber,
                Status = result.Status,
                UserName = dept,
                Opinion = result.GetExtDataInfo("Opinion"),
                CompleteTime = result.CompleteTime.Year != 1970 ? result.CompleteTime.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss") : "---",
            };
        }

        /// <summary>
        /// An empty opinion leaves the extension data as it was, but the record is still updated
        /// and committed. A commit reporting zero rows is returned as ObjectNull, the same as a
        /// missing record.
        /// </summary>
        public ApiErrDto CementTransportModify(Guid id, string opinion)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carOrder = repositoryFactory.CreateCarOrderRecords();
            var result = carOrder.Load(id);
            if (result == null)
                return ApiErrDto.ObjectNull;
            if (!string.IsNullOrEmpty(opinion))
                result.SetExtDataInfo("Opinion", opinion);
            carOrder.Update(result);
            return repositoryFactory.GetUnitOfWork().Commit() > 0 ? ApiErrDto.Ok : ApiErrDto.ObjectNull;
        }
    }
}
