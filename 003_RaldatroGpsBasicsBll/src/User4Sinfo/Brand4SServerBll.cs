/*
 * Keeps dealer-side records for vehicles identified by VIN in repositories obtained through the
 * service locator, and every write ends in a unit-of-work commit whose count decides success.
 * Activation links a user's VIN to a vehicle or machine file and stamps it with that user's
 * account chain. Later calls read and replace the car, owner and service parts of that file,
 * register child accounts, log daily expense records and build totals, exports and paged expiry
 * lists from them. Access is scoped by lists of account ids stored on each record, which queries
 * match against the caller's account id.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.FileStore;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Reports;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using System;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    public class Brand4SServerBll
    {
        #region 激活VIN

        /// <summary>
        /// 激活VIN
        /// </summary>
        /// <param name="vINNumber"></param>
        /// <returns></returns>
        public bool ActivateVehicleFiles(Guid custid, Guid userid, string vINNumber)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateGpsUser();

            GpsUserBll gpsUserBll = new GpsUserBll();
            GpsUser userInfo = gpsUserBll.LoadById(userid);
            userInfo.VINNumber = vINNumber;
            repository.Update(userInfo);
            factory.GetUnitOfWork().Commit();

            var repsortrep = factory.CreateGpsUserSort();
            GpsUserSort usersort = repsortrep.Query().Where(o => o.Id == userInfo.SortID).FirstOrDefault();
            // The account chain is the sort's ancestor path followed by the sort's own id. For a
            // path [R, A] and id B this gives [R, A, B], so a query by any of those three ids
            // finds the file.
            List<Guid> userList = new List<Guid>(usersort.ParentPath);
            userList.Add(usersort.Id);

            // The configured MachineFile value chooses which collection the activation writes to:
            // exactly "Open" selects machine files, and any other value, including a missing one,
            // selects vehicle files.
            if (XMLAPI.confings("MachineFile") == "Open")
            {
                return ActivateMachineFile(vINNumber, custid, userList, userInfo.macid);
            }
            else
            {
                return ActivateVehicleFile(vINNumber, custid, userList, userInfo.macid);
            }
        }

        /// <summary>
        /// 激活设备文件数据
        /// </summary>
        /// <param name="vINNumber"></param>
        /// <param name="custid"></param>
        /// <returns></returns>
        private bool ActivateMachineFile(string vINNumber, Guid custid, List<Guid> userList, string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateMachineFile();
            // FirstOrDefault means that if several records share a VIN, only the first one
            // returned is updated.
            var modelInfo = repository.Query().Where(o => o.VINNumber == vINNumber).FirstOrDefault();

            if (modelInfo == null)
            {
                //为空则新建对象
                MachineFile machineFile = new MachineFile();
                machineFile.UserId = custid;
                machineFile.VINNumber = vINNumber;
                machineFile.UserList = userList;
                machineFile.Macid = macid;
                repository.Insert(machineFile);
            }
            else
            {
                modelInfo.UserList = userList;
                modelInfo.Macid = macid;
                repository.Update(modelInfo);
            }
            // A commit count of zero, meaning nothing was written, is reported as false.
            return factory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 激活车辆文件数据
        /// </summary>
        /// <param name="vINNumber"></param>
        /// <param name="custid"></param>
        /// <param name="userList"></param>
        /// <param name="macid"></param>
        /// <returns></returns>
        private bool ActivateVehicleFile(string vINNumber, Guid custid, List<Guid> userList, string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleFileList();
            var modelInfo = repository.Query().Where(o => o.VINNumber == vINNumber).FirstOrDefault();

            if (modelInfo == null)
            {
                //为空则新建对象
                VehicleFileList vehicleFile = new VehicleFileList();
                vehicleFile.UserId = custid;
                vehicleFile.VINNumber = vINNumber;
                vehicleFile.UserList = userList;
                vehicleFile.Macid = macid;
                repository.Insert(vehicleFile);
            }
            else
            {
                modelInfo.UserList = userList;
                modelInfo.Macid = macid;
                repository.Update(modelInfo);
            }
            return factory.GetUnitOfWork().Commit() > 0;
        }

        #endregion


        #region 车辆信息相关

        /// <summary>
        /// Replaces the whole CarInfo block, not a merge, so fields missing from the DTO end up at
        /// their defaults. Returns ApiErrDto.车辆不存在 before any write when the VIN has no vehicle
        /// file.
        /// </summary>
        public ApiErrDto SetVehicleInfo(Brand4SetVehicleInfoDto data, string vINNumber)
        {
            VehicleFileList vehicleFiles = GetVehicleInfoByVINNumber(vINNumber);
            if (vehicleFiles == null)
            {
                return ApiErrDto.车辆不存在;
            }
            CarInfo CarInfo = new CarInfo();
            var mapper = new DataMapper(false);
            // The mapper copies matching properties first. The three assignments after it then
            // overwrite the date and enum fields, because the DTO carries those as other types
            // that need conversion.
            mapper.Copy(data, CarInfo);
            CarInfo.PurchaseDate = data.PurchaseDate.GetDateTime();
            CarInfo.UpBrand = data.UpBrand.GetDateTime();
            CarInfo.PowerType = (PowerType)data.PowerType;
            vehicleFiles.CarInfo = CarInfo;
            // The result depends only on whether the commit reported written rows.
            return Updata(vehicleFiles) > 0 ? ApiErrDto.success : ApiErrDto.内部错误;
        }

        /// <summary>
        /// 获取车辆信息
        /// </summary>
        /// <param name="vINNumber"></param>
        /// <returns></returns>
        public Brand4SetVehicleInfoDto GetVehicleInfo(string vINNumber)
        {
            // The Unix epoch in UTC serves as the "no date" marker. A missing vehicle file, or one
            // without CarInfo, is replaced by a blank CarInfo whose two dates hold this marker.
            var nulltime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            var vcDto = GetVehicleInfoByVINNumber(vINNumber)?.CarInfo ?? new CarInfo { PurchaseDate = nulltime, UpBrand = nulltime };
            return new Brand4SetVehicleInfoDto()
            {
                PlateNumber = vcDto.PlateNumber.TrimNull(),
                Models = vcDto.Models.TrimNull(),
                ModelYear = vcDto.ModelYear.TrimNull(),
                OutputVolume = vcDto.OutputVolume.TrimNull(),
                Colour = vcDto.Colour.TrimNull(),
                PowerType = (int)vcDto.PowerType,
                EngineNumber = vcDto.EngineNumber.TrimNull(),
                Manufacturer = vcDto.Manufacturer.TrimNull(),
                PurchaseDate = vcDto.PurchaseDate == nulltime ? "" : vcDto.PurchaseDate.GetTime().ToString(),
                PolicyNumber = vcDto.PolicyNumber.TrimNull(),
                InsuranceCarriers = vcDto.InsuranceCarriers.TrimNull(),
                RunningNumber = vcDto.RunningNumber.TrimNull(),
                UpBrand = vcDto.UpBrand == nulltime ? "" : vcDto.UpBrand.GetTime().ToString(),
                Remarks = vcDto.Remarks.TrimNull()
            };
        }

        /// <summary>
        /// Replaces the whole owner block with the mapped DTO, following the same not-found and
        /// commit-count rules as SetVehicleInfo.
        /// </summary>
        public ApiErrDto SetOwnerInfo(Brand4SetOwnerInfoDto data, string vINNumber)
        {
            VehicleFileList vehicleFiles = GetVehicleInfoByVINNumber(vINNumber);
            if (vehicleFiles == null)
            {
                return ApiErrDto.车辆不存在;
            }
            CarOwnerInfo OwnerInfo = new CarOwnerInfo();
            var mapper = new DataMapper(false);
            mapper.Copy(data, OwnerInfo);
            vehicleFiles.CarOwnerInfo = OwnerInfo;
            return Updata(vehicleFiles) > 0 ? ApiErrDto.success : ApiErrDto.内部错误;
        }

        public Brand4SetOwnerInfoDto GetOwnerInfo(string vINNumber)
        {
            // A missing vehicle file or owner block falls back to an empty CarOwnerInfo, so
            // callers always get a DTO and never null.
            var ownDto = GetVehicleInfoByVINNumber(vINNumber)?.CarOwnerInfo ?? new CarOwnerInfo();
            return new Brand4SetOwnerInfoDto()
            {
                OwnerName = ownDto.OwnerName.TrimNull(),
                Gender = ownDto.Gender,
                IDNumber = ownDto.IDNumber.TrimNull(),
                DriverNumber = ownDto.DriverNumber.TrimNull(),
                OwnerTel = ownDto.OwnerTel.TrimNull(),
                PostalAddress = ownDto.PostalAddress.TrimNull(),
                EmergencyContactTel = ownDto.EmergencyContactTel.TrimNull(),
                BackupContactTel = ownDto.BackupContactTel.TrimNull(),
                Mailbox = ownDto.Mailbox.TrimNull(),
                Remarks = ownDto.Remarks.TrimNull()
            };
        }


        /// <summary>
        /// Saves the four service deadlines on the vehicle file. Only after a successful commit
        /// does it publish one event per deadline, plus a mileage sync event. Every event is keyed
        /// by the VIN, and each date is passed as its GetTime value.
        /// </summary>
        public ApiErrDto SetServerInfo(Brand4SetServerInfoDto data, string vINNumber)
        {
            DateTime dtime = DateTime.UtcNow;
            VehicleFileList vehicleFiles = GetVehicleInfoByVINNumber(vINNumber);
            if (vehicleFiles == null)
            {
                return ApiErrDto.车辆不存在;
            }

            DateTime limdate = data.LimitedTimeExp.GetDateTime();
            DateTime securedate = data.SecureTimeExp.GetDateTime();
            DateTime maindate = data.MaintainTimeExp.GetDateTime();
            int main = data.MaintainMilExp;

            vehicleFiles.LimitedTimeExp = limdate;
            vehicleFiles.SecureTimeExp = securedate;
            vehicleFiles.MaintainTimeExp = maindate;
            vehicleFiles.MaintainMilExp = main;

            if (Updata(vehicleFiles) > 0)
            {

                EventBus.Instance.Publish(new AddLimitedEvent { Key = vINNumber, Score = limdate.GetTime() });
                EventBus.Instance.Publish(new AddSecureEvent { Key = vINNumber, Score = securedate.GetTime() });
                EventBus.Instance.Publish(new AddMaintainEvent { Key = vINNumber, Score = maindate.GetTime() });
                // The maintenance mileage is published as the score as-is, while the three dates
                // go through GetTime first.
                EventBus.Instance.Publish(new SetMaintainMilEvent { Key = vINNumber, Score = main });
                // The current mileage is not stored on the vehicle file. It reaches the rest of
                // the system only through this event.
                EventBus.Instance.Publish(new SynchronousMileageEvent { Key = vINNumber, CurrentMill = data.CurrentMill });

                return ApiErrDto.success;
            }
            else return ApiErrDto.内部错误;

        }

        /// <summary>
        /// Returns an empty DTO when the VIN is unknown. Otherwise it returns the stored deadlines
        /// and takes the current mileage from the user's device status, not from the vehicle file.
        /// </summary>
        public Brand4SetServerInfoDto GetServerInfo(string vINNumber, Guid userid)
        {
            VehicleFileList vehicleFile = GetVehicleInfoByVINNumber(vINNumber);
            Brand4SetServerInfoDto vehicleFiles = new Brand4SetServerInfoDto();
            if (vehicleFile == null) return vehicleFiles;
            vehicleFiles.LimitedTimeExp = vehicleFile.LimitedTimeExp.GetTime().ToString();
            vehicleFiles.SecureTimeExp = vehicleFile.SecureTimeExp.GetTime().ToString();
            vehicleFiles.MaintainTimeExp = vehicleFile.MaintainTimeExp.GetTime().ToString();
            vehicleFiles.CurrentMill = 0;
            vehicleFiles.MaintainMilExp = vehicleFile.MaintainMilExp;

            GpsUser user = new GpsUserBll().LoadById(userid);
            if (user != null)
            {
                GpsStatus gpsStatus = new GpsStatusBll().LoadOrDefault(user.macid);
                // Mileage is truncated to an int, so 1234.9 becomes 1234. It stays 0 when the
                // status has no mileage or the user id does not load a user.
                vehicleFiles.CurrentMill = gpsStatus.Mil.HasValue ? (int)gpsStatus.Mil.Value : 0;
            }

            return vehicleFiles;
        }

        /// <summary>
        /// Lookup by exact VIN match. The first match is returned, or null when there is none.
        /// Every vehicle-file read and write in this class starts here.
        /// </summary>
        public VehicleFileList GetVehicleInfoByVINNumber(string vINNumber)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleFileList();
            return repository.Query().Where(o => o.VINNumber == vINNumber).FirstOrDefault();
        }

        /// <summary>
        /// Returns the raw commit count. Callers treat any value above zero as success.
        /// </summary>
        public int Updata(VehicleFileList vehicleFiles)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleFileList();
            repository.Update(vehicleFiles);
            return factory.GetUnitOfWork().Commit();
        }

        #endregion

        #region 蓝信账户

        /// <summary>
        /// Checks run in a set order: the parent must exist, then the username must be unused
        /// across all account sorts. Only then is the parent flagged as having children and the new
        /// child inserted.
        /// </summary>
        public ApiErrDto LanXinRegister(Guid parentId, string username, string password)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var useRepository = factory.CreateGpsUserSort();
            GpsUserSort parerntInfo = useRepository.Load(parentId);
            if (parerntInfo == null) return ApiErrDto.账户不存在;
            var usernameInfo = useRepository.Query().Where(c => c.username == username).FirstOrDefault();
            if (usernameInfo != null)
            {
                return ApiErrDto.此账户已存在;
            }

            // The parent flag is committed on its own, before the child insert. If AddUser then
            // fails, the parent stays marked as a parent node.
            if (parerntInfo.ParentNode == false)
            {
                parerntInfo.ParentNode = true;
                useRepository.Update(parerntInfo);
                factory.GetUnitOfWork().Commit();
            }
            return AddUser(username, parerntInfo, password) ? ApiErrDto.success : ApiErrDto.内部错误;
        }

        /// <summary>
        /// Builds the child's position in the tree from its parent. For a parent at depth 2 with
        /// path [R, A] and id B, the child gets path [R, A, B] and depth 3.
        /// </summary>
        public bool AddUser(string username, GpsUserSort parerntInfo, string password)
        {

            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var useRepository = factory.CreateGpsUserSort();
            GpsUserSort userSort = new GpsUserSort();
            userSort.username = username;
            userSort.password = password;
            userSort.grade = 8;
            userSort.deptname = username;
            userSort.ParentNode = false;
            userSort.ParentID = parerntInfo.Id;
            // This relies on a new GpsUserSort already having a non-null ParentPath list.
            userSort.ParentPath.AddRange(parerntInfo.ParentPath);
            userSort.ParentPath.Add(parerntInfo.Id);
            userSort.deepth = parerntInfo.deepth + 1;
            useRepository.Insert(userSort);
            int commint = factory.GetUnitOfWork().Commit();
            // The event carries the id assigned at insert and is published whatever the commit
            // count turned out to be.
            EventBus.Instance.Publish(new AddGpsUserSortEvent() { AddId = userSort.Id, TargetId = parerntInfo.Id });
            return commint > 0;
        }

        #endregion

        #region 经销商日常管理（账目）

        /// <summary>
        /// Stores one expense record stamped with the logged-in account's chain (its ancestor path
        /// plus its own id), so GetDailyCount and DailyDetailed queries from any account in that
        /// chain will include it.
        /// </summary>
        public bool AddDailyRecord(DailyEnum type, string vINNumber, string content, double fuelUpL, double money, string remarks, Guid loingId, List<ListFile> listFile)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleDailyList();
            var useRepository = factory.CreateGpsUserSort();
            GpsUserSort usersort = useRepository.Query().Where(o => o.Id == loingId).FirstOrDefault();
            List<Guid> userList = new List<Guid>(usersort.ParentPath);
            userList.Add(usersort.Id);

            VehicleDaily vehicleDaily = new VehicleDaily();
            vehicleDaily.VINNumber = vINNumber;
            vehicleDaily.ListFile = listFile;
            vehicleDaily.DailyEnum = type;
            vehicleDaily.Money = money;
            // Fuel litres are saved only for 修车_加油泵油 records, and content only for 请客吃饭 records.
            // All other types leave both at their defaults even when values are passed in.
            switch (type)
            {
                case DailyEnum.修车_加油泵油:
                    vehicleDaily.FuelUpL = fuelUpL;
                    break;
                case DailyEnum.请客吃饭:
                    vehicleDaily.Content = content;
                    break;
            }
            vehicleDaily.Remarks = remarks;
            vehicleDaily.UserList = userList;

            repository.Insert(vehicleDaily);
            return factory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 日常记录统计
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="type"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public Brand4GetDailyCountDto GetDailyCount(Guid custid, DailyEnum type, DateTime beginTime, DateTime endTime, string plateNumber)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleDailyList();
            //获取指定accid下的指定时间的数据
            var dailyInfo = repository.Query().Where(p => p.UserList.Contains(custid) && (int)p.DailyEnum == (int)type && p.AddTime > beginTime && p.AddTime < endTime).ToList();

            //根据vin码分组数据
            var dailyListGroup = dailyInfo.GroupBy(p => p.VINNumber).Select(g => new
            {
                VINNumber = g.Key,
                FuelUpLC = g.Sum(item => item.FuelUpL),
                MonlyC = g.Sum(item => item.Money)
            }).ToList();

            var vinearr = dailyListGroup.Select(row => row.VINNumber).ToList();
            var datalist = new List<DailyCountDto>();
            var fileList = GetVehicleFileDic(vinearr);
            double totlefuel = 0;
            double totlemoney = 0;
            foreach (var item in dailyListGroup)
            {
                // VINs with no vehicle file get an empty placeholder, so the lookups below never
                // miss and such rows show blank owner and plate values.
                if (!fileList.ContainsKey(item.VINNumber)) fileList[item.VINNumber] = new VehicleFileList();
                CarOwnerInfo userInfo = fileList[item.VINNumber].CarOwnerInfo == null ? new CarOwnerInfo() : fileList[item.VINNumber].CarOwnerInfo;
                CarInfo vehicleInfo = fileList[item.VINNumber].CarInfo == null ? new CarInfo() : fileList[item.VINNumber].CarInfo;
                // A non-empty plateNumber keeps only groups whose vehicle file has CarInfo with
                // exactly that plate. An empty string turns the filter off.
                if (plateNumber != "" && (fileList[item.VINNumber].CarInfo == null || vehicleInfo.PlateNumber == null || vehicleInfo.PlateNumber == "" || vehicleInfo.PlateNumber != plateNumber))
                {
                    continue;
                }
                DailyCountDto dailyCount = new DailyCountDto();
                dailyCount.FuelUpLC = item.FuelUpLC.ToString();
                totlefuel += item.FuelUpLC;
                dailyCount.VINNumber = item.VINNumber;
                dailyCount.OwnerName = userInfo.OwnerName.TrimNull();
                dailyCount.OwnerTel = userInfo.OwnerTel.TrimNull();
                // Stored money is divided by 100 for display and for the running total, so a group
                // sum of 4000 is shown as 40.
                dailyCount.MoneyC = (item.MonlyC / 100).ToString();
                totlemoney += item.MonlyC / 100;
                dailyCount.PlateNumber = vehicleInfo.PlateNumber.TrimNull();
                datalist.Add(dailyCount);
            }
            Brand4GetDailyCountDto dailyCountList = new Brand4GetDailyCountDto
            {
                total = dailyListGroup.Count(),
                rows = datalist,
                totalFuelUpL = totlefuel,
                totalMoney = totlemoney
            };
            return dailyCountList;
        }

        /// <summary>
        /// 导出统计流水账
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="type"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public Dictionary<string, List<ExportData>> ExportDailyCount(Guid custid, DailyEnum type, DateTime beginTime, DateTime endTime, string plateNumber)
        {
            var returnList = new Dictionary<string, List<ExportData>>();
            List<DailyCountDto> dailyCountList = GetDailyCount(custid, type, beginTime, endTime, plateNumber).rows;
            int sameIndex = 1;
            foreach (var item in dailyCountList)
            {
                var dataList = new List<ExportData>();
                List<DailyDetailedDto> dailyDetailededList = DailyDetailed(custid, item.VINNumber, type, beginTime, endTime);
                // A blank owner name is replaced by "无姓名" so that it can serve as a dictionary
                // key.
                string ownerName = item.OwnerName == "" ? "无姓名" : item.OwnerName;
                foreach (var item2 in dailyDetailededList)
                {
                    ExportData exportData = new ExportData()
                    {
                        OwnerName = ownerName,
                        OwnerTel = item.OwnerTel,
                        PlateNumber = item.PlateNumber,
                        AddTime = item2.AddTime.GetDateTime().AddHours(8).ToString(),//增加时间
                        Content = item2.Content,//详细
                        FuelUpL = item2.FuelUpL,//加油升数
                        Money = item2.Money,//金额
                        Remarks = item2.Remarks//备注
                    };
                    dataList.Add(exportData);
                }

                // Repeated owner names get a suffix from a single counter shared across all names.
                // Three VINs owned by "A" become "A", "A(1)", "A(2)", and a later repeat of
                // another name continues with the next number.
                if (returnList.Keys.Contains(ownerName)) ownerName = $"{ownerName}({sameIndex++})";
                returnList.Add(ownerName, dataList);
            }
            return returnList;
        }

        /// <summary>
        /// 查找车辆文件转为字典
        /// </summary>
        /// <param name="vinNumbers"></param>
        /// <returns></returns>
        public Dictionary<string, VehicleFileList> GetVehicleFileDic(List<string> vinNumbers)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleFileList();
            Dictionary<string, VehicleFileList> vehicleFileDic = new Dictionary<string, VehicleFileList>();
            var fileList = repository.Query().Where(o => vinNumbers.Contains(o.VINNumber)).ToList();
            foreach (var item in fileList)
            {
                //如果存在则跳过，去掉重复的key
                if (vehicleFileDic.ContainsKey(item.VINNumber))
                {
                    continue;
                }
                vehicleFileDic[item.VINNumber] = item;
            }
            return vehicleFileDic;
        }

        #endregion

        #region 日常记录明细

        /// <summary>
        /// 日常记录统计流水账
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="vINNumber"></param>
        /// <param name="type"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public List<DailyDetailedDto> DailyDetailed(Guid custid, string vINNumber, DailyEnum type, DateTime beginTime, DateTime endTime)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleDailyList();
            var dailyInfo = repository.Query().Where(p => p.UserList.Contains(custid) && p.VINNumber == vINNumber && (int)p.DailyEnum == (int)type && p.AddTime > beginTime && p.AddTime < endTime).ToList();
            var dailyDetailedList = new List<DailyDetailedDto>();
            // File paths are prefixed with the FileServerUrl app setting. The prefix is written
            // into the loaded ListFile items themselves, which are then handed back on the DTO.
            var fileServer = ConfigurationManager.AppSettings["FileServerUrl"];
            foreach (var item in dailyInfo)
            {
                foreach (var item2 in item.ListFile)
                {
                    item2.value = fileServer + item2.value;
                }
                dailyDetailedList.Add(new DailyDetailedDto
                {
                    AddTime = item.AddTime.GetTime(),
                    FuelUpL = item.FuelUpL == 0 ? "" : item.FuelUpL.ToString(),
                    Content = item.Content.TrimNull(),
                    Money = (item.Money / 100).ToString(),
                    ListFile = item.ListFile,
                    Remarks = item.Remarks.TrimNull()
                });
            }
            return dailyDetailedList;
        }

        #endregion

        #region 设备到期时间查询

        /// <summary>
        /// 设备到期时间查询
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="currentPage"></param>
        /// <param name="ppage"></param>
        /// <param name="type"></param>
        /// <param name="beginTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public VioGetVehicleFilesDto ExpirationQuery(Guid custid, int currentPage, int ppage, int type, DateTime beginTime, DateTime endTime, string plateNumber)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = factory.CreateVehicleFileList();

            // The empty-plate test is worked out once, outside the expression, so the query gets a
            // constant and the plate condition drops away when no plate is given.
            bool noPlate = plateNumber == "";
            // This default filter applies only when type matches none of the cases below.
            System.Linq.Expressions.Expression<Func<VehicleFileList, bool>> where = row => row.UserList.Contains(custid) && (noPlate || (row.CarInfo != null && row.CarInfo.PlateNumber == plateNumber));//判断车辆文件的用户层级里面包函经销商账户
            System.Linq.Expressions.Expression<Func<VehicleFileList, DateTime>> order = row => row.AddTime;
            switch (type)
            {
                case 0:
                    where = row => row.UserList.Contains(custid) && row.LimitedTimeExp >= beginTime && row.LimitedTimeExp <= endTime && (noPlate || (row.CarInfo != null && row.CarInfo.PlateNumber == plateNumber));
                    order = row => row.LimitedTimeExp;
                    break;
                case 1:
                    where = row => row.UserList.Contains(custid) && row.SecureTimeExp >= beginTime && row.SecureTimeExp <= endTime && (noPlate || (row.CarInfo != null && row.CarInfo.PlateNumber == plateNumber));
                    order = row => row.SecureTimeExp;
                    break;
                case 2:
                    where = row => row.UserList.Contains(custid) && row.MaintainTimeExp >= beginTime && row.MaintainTimeExp <= endTime && (noPlate || (row.CarInfo != null && row.CarInfo.PlateNumber == plateNumber));
                    order = row => row.MaintainTimeExp;
                    break;
            }

            var total = 0;
            // GetResult fills total with the full match count across all pages and returns only
            // the rows of currentPage.
            var list = repository.Page().Where(where)
                      .OrderBy(order)
                      .Size(ppage)
                      .GetResult(ref total, currentPage);

            var datalist = new List<VioVehicleFilesDto>();
            // The page count is rounded up, so 45 matches at 20 per page gives 3 pages.
            int totalCount = Convert.ToInt32(Math.Ceiling(total * 1.0 / ppage));//总页数

            foreach (var item in list)
            {
                // Missing owner or car blocks are replaced by empty objects so that the field
                // reads below stay non-null.
                CarOwnerInfo userInfo = item.CarOwnerInfo == null ? new CarOwnerInfo() : item.CarOwnerInfo;
                CarInfo vehicleInfo = item.CarInfo == null ? new CarInfo() : item.CarInfo;

                datalist.Add(new VioVehicleFilesDto
                {
                    VINNumber = item.VINNumber,
                    OwnerName = userInfo.OwnerName.TrimNull(),
                    OwnerTel = userInfo.OwnerTel.TrimNull(),
                    Models = vehicleInfo.Models.TrimNull(),
                    PlateNumber = vehicleInfo.PlateNumber.TrimNull(),
                    LimitedTimeExp = item.LimitedTimeExp.GetTime(),
                    SecureTimeExp = item.SecureTimeExp.GetTime(),//保险时间
                    MaintainTimeExp = item.MaintainTimeExp.GetTime(),//保养时间
                    AddTime = item.AddTime.GetTime(),//添加时间
                    VoiExpiration = item.VoiExpiration.GetTime(),//设备过期时间
                    ServerTime = System.DateTime.UtcNow.GetTime(),
                    UpBrand = vehicleInfo.UpBrand.GetTime(),
                    PurchaseDate = vehicleInfo.PurchaseDate.GetTime()
                });
            }

            VioGetVehicleFilesDto vioGetVehicleDto = new VioGetVehicleFilesDto();
            vioGetVehicleDto.total = total;
            vioGetVehicleDto.rows = datalist;
            // totalCount on the page object holds the record count, and totalPageCount holds the
            // rounded-up number of pages.
            vioGetVehicleDto.page = new Page() { currentPage = currentPage, pageSize = ppage, totalCount = total, totalPageCount = totalCount };

            return vioGetVehicleDto;
        }

        #endregion
    }
}
