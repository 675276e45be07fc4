/*
 * Business operations for a partner-platform integration keyed by GPS device macid or vehicle VIN:
 * per-user platform settings, partner customer records, and read-only views that merge device,
 * vehicle-file, hardware-state and GPS-status data. Write paths each take a repository factory
 * from the service locator, stage an Insert, Update or Delete, and report success only when the
 * unit-of-work commit returns a positive count. The read paths load the device by macid, then
 * follow its VIN to the vehicle file, and substitute empty DTOs or zeros whenever a lookup fails.
 * Fault codes are grouped against comma-separated lists from the language table, and SMS
 * verification and violation queries turn outside results into ApiErrDto codes or result DTOs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.GpsModel.User4s;
using Raldatro.Framework.Data;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Log;
using Raldatro.GpsModel;
using Raldatro.GpsModel.VerifyMessage;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.XMLSystem;
using Raldatro.GpsBasicsBll.CarHardWare;
using Raldatro.Framework.ToolKit.GpsRepair;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.Report;
using Raldatro.LocationService.Dtos.CarHardWare;
using Raldatro.Authe;
using Raldatro.LocationService.Dtos.report;


namespace Raldatro.GpsBasicsBll.Drivering
{
    /// <summary>
    /// Stateless: every method gets its own repositories or helper BLL instances, so calls do not
    /// depend on each other and no state is kept between them.
    /// </summary>
    public class KBallServerbll
    {
        #region KB平台设置
        /// <summary>
        /// KB平台信息设置
        /// </summary>
        /// <param name="loginId">当前操作人用户登录Id</param>
        /// <param name="data">KB平台信息设置</param>
        /// <returns></returns>
        public ApiErrDto KBplatformInfoSet(Guid loginId, KBplatformInfoDto data)
        {
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateKBplatformInfo();

            // One platform record per user, loaded with the login Id as its key, so a second call
            // for the same user updates the record rather than adding one.
            KBplatformInfo model = setKB.Load(loginId);
            if (null == model)
            {
                // On first save the whole DTO is mapped, while the update branch copies only the
                // URL, IP/port and operator name.
                model = data.Map<KBplatformInfo>();
                model.UserId = loginId;
                setKB.Insert(model);
            }
            else
            {
                model.PlatformUrl = data.PlatformUrl;
                model.IpPort = data.IpPort;
                model.OperatorName = data.OperatorName;

                setKB.Update(model);
            }

            // Commit returns the affected-row count; zero, for example an update that changed
            // nothing, is reported as InternalServerError.
            int b = rep.GetUnitOfWork().Commit();
            return b > 0 ? ApiErrDto.OK : ApiErrDto.InternalServerError;
        }

        /// <summary>
        /// KB平台信息查询
        /// </summary>
        /// <param name="loginId">当前操作人用户登录Id</param>
        /// <returns></returns>
        public KBplatformInfoDto KBplatformInfoGet(Guid loginId)
        {
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateKBplatformInfo();
            KBplatformInfo model = setKB.Load(loginId);
            // A missing record yields an empty DTO rather than null, so callers can always read
            // the fields.
            if (null == model) return new KBplatformInfoDto();
            KBplatformInfoDto data = new KBplatformInfoDto()
            {
                IpPort = model.IpPort,
                OperatorName = model.OperatorName,
                PlatformUrl = model.PlatformUrl,
            };

            return data;
        }
        #endregion

        #region 合作商客户
        /// <summary>
        /// 合作商客户添加
        /// </summary>
        /// <param name="loginId">当前操作人用户登录Id</param>
        /// <param name="data">合作商客户添加设置</param>
        /// <returns></returns>
        public ApiErrDto KBcustomerInfoAdd(Guid loginId, KBcustomerInfoDto data)
        {
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateKBcustomerInfo();//证件号被占用
            // The ID-number check runs over all users' records, not just this user's, so an ID
            // number can belong to only one customer.
            KBcustomerInfo sameModel = setKB.Query().Where(p => p.IDNumber == data.IDNumber).FirstOrDefault();
            if (null != sameModel) return ApiErrDto.KBcustomerInfoExsit;

            KBcustomerInfo model = data.Map<KBcustomerInfo>();
            model.UserId = loginId;
            setKB.Insert(model);
            int b = rep.GetUnitOfWork().Commit();
            return b > 0 ? ApiErrDto.OK : ApiErrDto.InternalServerError;
        }

        /// <summary>
        /// 合作商客户编辑
        /// </summary>
        /// <param name="id">编辑记录Id</param>
        /// <param name="data">合作商客户编辑设置</param>
        /// <returns></returns>
        public ApiErrDto KBcustomerInfoEdit(Guid id, KBcustomerInfoDto data)
        {
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateKBcustomerInfo();
            // Looked up by record Id alone, with no check on which user owns it.
            KBcustomerInfo model = setKB.Load(id);//编辑信息不存在
            if (null == model) return ApiErrDto.InternalServerError;

            // Copies the DTO's values onto the loaded entity, so unmapped fields such as the
            // original UserId stay as loaded.
            data.Map(model);

            setKB.Update(model);

            int b = rep.GetUnitOfWork().Commit();
            return b > 0 ? ApiErrDto.OK : ApiErrDto.InternalServerError;
        }

        /// <summary>
        /// 合作商客户删除
        /// </summary>
        /// <param name="id">删除信息Id</param>
        /// <returns></returns>
        public ApiErrDto KBcustomerInfoDelete(Guid id)
        {
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateKBcustomerInfo();
            KBcustomerInfo model = setKB.Load(id);//编辑信息不存在
            // When no record has this Id nothing is staged, and the result then depends on whether
            // the commit reports any affected rows.
            if (null != model)
            {
                setKB.Delete(model);
            }

            int b = rep.GetUnitOfWork().Commit();
            return b > 0 ? ApiErrDto.OK : ApiErrDto.InternalServerError;
        }

        /// <summary>
        /// 合作商客户查询
        /// </summary>
        /// <param name="id">编辑记录Id</param>
        /// <returns></returns>
        public KBcustomerInfoSingleDto KBcustomerInfoSingle(Guid id)
        {
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateKBcustomerInfo();
            KBcustomerInfo model = setKB.Load(id);//信息不存在
            if (null == model) return new KBcustomerInfoSingleDto();

            // Owner's contact name from the user-sort record, or empty when that record is
            // missing.
            string userName = "";
            GpsUserSort sort = new GpsUserSortBll().Load(model.UserId);
            if (null != sort)
            {
                userName = sort.contact;
            }

            KBcustomerInfoSingleDto data = new KBcustomerInfoSingleDto()
            {
                Id = model.Id.ToString("n"),
                AddTime = (model.AddTime.AddHours(8)).ToString("yyyy-MM-dd HH:mm:ss"),
                DriverNumber = model.DriverNumber,
                Tel = model.Tel,
                UserId = model.UserId.ToString("n"),
                IDNumber = model.IDNumber,
                Address = model.Address,
                Birthday = (model.Birthday.AddHours(8)).ToString("yyyy-MM-dd"),
                Company = model.Company,
                CustomerName = model.CustomerName,
                CustomerType = model.CustomerType,
                UserName = userName,
                Remark = model.Remark,
            };


            return data;
        }

        /// <summary>
        /// 合作商客户列表
        /// </summary>
        /// <param name="loginID">当前操作人用户登录Id</param>
        /// <param name="searchInput">搜索内容</param>
        /// <param name="page">页码</param>
        /// <param name="limit">获取数量</param>
        /// <returns>合作商客户列表</returns>
        public KBcustomerInfoTableDto KBcustomerInfoList(Guid loginID, int page, int limit, string searchInput)
        {
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateKBcustomerInfo();

            // Default filter: only customers added by the current user.
            System.Linq.Expressions.Expression<Func<KBcustomerInfo, bool>> isStart = (row => row.UserId == loginID);

            // A search term is applied only when it has at least three characters; "ab" lists
            // everything, "abc" filters by name containing "abc".
            if (!string.IsNullOrEmpty(searchInput) && searchInput.Length > 2)
            {
                isStart = (row => row.UserId == loginID && row.CustomerName.Contains(searchInput));
            }

            int t = 0;
            // Newest first; t is filled by reference with the total number of matching rows, which
            // the table DTO returns next to the single page.
            IList<KBcustomerInfo> Infos = setKB.Page().Where(isStart).OrderByDescending(row => row.AddTime).Size(limit).GetResult(ref t, page);
            string userName = "";
            // Every listed row belongs to loginID, so the contact name is looked up once and
            // shared by all rows.
            GpsUserSort sort = new GpsUserSortBll().Load(loginID);
            if (null != sort)
            {
                userName = sort.contact;
            }
            List<KBcustomerInfoSingleDto> list = new List<KBcustomerInfoSingleDto>();

            foreach (KBcustomerInfo model in Infos)
            {
                list.Add(new KBcustomerInfoSingleDto()
                {
                    Id = model.Id.ToString("n"),
                    AddTime = (model.AddTime.AddHours(8)).ToString("yyyy-MM-dd HH:mm:ss"),
                    DriverNumber = model.DriverNumber,
                    Tel = model.Tel,
                    UserId = model.UserId.ToString("n"),
                    IDNumber = model.IDNumber,
                    Address = model.Address,
                    Birthday = (model.Birthday.AddHours(8)).ToString("yyyy-MM-dd"),
                    Company = model.Company,
                    CustomerName = model.CustomerName,
                    CustomerType = model.CustomerType,
                    UserName = userName,
                    Remark = model.Remark,
                });

            }
            KBcustomerInfoTableDto data = new KBcustomerInfoTableDto()
            {
                rows = list,
                totalCount = t
            };
            return data;
        }

        /// <summary>
        /// 绑定合作商客户
        /// </summary>
        /// <param name="macid">macid</param>
        /// <returns>绑定合作商客户</returns>
        public KBcustomerInfoSingleMaxDto KBcustomerInfoGet(string macid)
        {
            KBcustomerInfoSingleMaxDto data = new KBcustomerInfoSingleMaxDto();
            
            // The private-API switch must read exactly "Open"; any other value, including a
            // missing entry, returns an empty DTO.
            string privateApi = XMLAPI.confings("PrivateApi");
            //私有API权限检测
            if (privateApi != "Open") return data;
            
            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateGpsUser();

            // Needs a device with this macid and a non-empty VIN, and then a vehicle file for that
            // VIN; each missing step returns the empty DTO.
            GpsUser gpsUser = new GpsUserBll().LoadByMacid(macid);
            if (null == gpsUser) return data;
            if (string.IsNullOrEmpty(gpsUser.VINNumber)) return data;

            VehicleFileList vehicleFiles = new Brand4SServerBll().GetVehicleInfoByVINNumber(gpsUser.VINNumber);

            if (null == vehicleFiles) return data;
            // A vehicle file without owner info falls back to a blank owner, so the fields below
            // come out at their defaults.
            CarOwnerInfo ownerInfo = vehicleFiles.CarOwnerInfo == null ? new CarOwnerInfo() : vehicleFiles.CarOwnerInfo;

            data = new KBcustomerInfoSingleMaxDto()
            {
                DriverNumber = ownerInfo.DriverNumber,
                IDNumber = ownerInfo.IDNumber,
                Address = ownerInfo.PostalAddress,
                Birthday = "",
                Company = ownerInfo.Remarks,
                Tel = ownerInfo.OwnerTel,
                CustomerName = ownerInfo.OwnerName,
                CustomerType = "",
                UserName = "",
            };

            return data;
        }
        #endregion

        #region 获取合作商车辆

        /// <summary>
        /// 绑定合作商车辆信息
        /// </summary>
        /// <param name="macid">macid</param>
        /// <returns>绑定合作商车辆信息</returns>
        public KBvehicleInfoDto KBvehicleInfoGet(string macid)
        {
            KBvehicleInfoDto data = new KBvehicleInfoDto();

            // Same "Open" switch and device/VIN/vehicle-file chain as KBcustomerInfoGet.
            string privateApi = XMLAPI.confings("PrivateApi");
            //私有API权限检测
            if (privateApi != "Open") return data;

            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateGpsUser();

            GpsUser gpsUser = new GpsUserBll().LoadByMacid(macid);
            if (null == gpsUser) return data;
            if (string.IsNullOrEmpty(gpsUser.VINNumber)) return data;

            VehicleFileList vehicleFiles = new Brand4SServerBll().GetVehicleInfoByVINNumber(gpsUser.VINNumber);

            if (null == vehicleFiles) return data;
            CarOwnerInfo ownerInfo = vehicleFiles.CarOwnerInfo == null ? new CarOwnerInfo() : vehicleFiles.CarOwnerInfo;
            CarInfo carInfo = vehicleFiles.CarInfo == null ? new CarInfo() : vehicleFiles.CarInfo;

            //里程
            int Mil = 0;
            GpsStatus gpsStatus = new GpsStatusBll().LoadOrDefault(macid);
            if (null != gpsStatus)
            {
                // Missing mileage becomes 0, and the int cast drops any fractional part.
                Mil = gpsStatus.Mil.HasValue ? (int)gpsStatus.Mil.Value : 0;
            }

            data = new KBvehicleInfoDto()
            {
                PlateNumber = carInfo.PlateNumber,
                Models = carInfo.Models,
                Colour = carInfo.Colour,
                CurrentMil = Mil,
                UpBrand = (carInfo.UpBrand.AddHours(8)).ToString("yyyy-MM-dd"),
                EngineType = "",
                EngineNumber = carInfo.EngineNumber,
                Macid = macid,
                VehicleType = "",
                VINNumber = vehicleFiles.VINNumber,
            };

            return data;
        }
        #endregion

        #region 获取车辆状态值

        /// <summary>
        /// 获取车辆状态值
        /// </summary>
        /// <param name="macid">macid</param>
        /// <returns>绑定车辆状态值</returns>
        public KBConditionInfoDto KBConditionInfoGet(string macid)
        {
            KBConditionInfoDto data = new KBConditionInfoDto();

            // Needs only the device to exist; no VIN or vehicle file is involved here.
            string privateApi = XMLAPI.confings("PrivateApi");
            //私有API权限检测
            if (privateApi != "Open") return data;

            IRepositoryFactory rep = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var setKB = rep.CreateGpsUser();

            GpsUser gpsUser = new GpsUserBll().LoadByMacid(macid);
            if (null == gpsUser) return data;

            //硬件机状态
            var loader = rep.CreateGpsUserServerConfig();
            // Hardware state and GPS status are read directly below, so these loaders must return
            // objects rather than null.
            CarHardWareState state = new CarHardWareStateBll().LoadOrDefault(macid);

            //配置文件
            GpsUserServerConfig userConfig = new GpsUserServerConfigBll().LoadOrAdd(macid);

            //GpsStatus
            GpsStatus gpsStatus = new GpsStatusBll().LoadOrDefault(macid);

            data.Macid = state.Macid;
            data.StateTime = (state.StateTime.AddHours(8)).ToString("yyyy-MM-dd HH:mm:ss");
            data.Lat = gpsStatus.Lat.HasValue ? gpsStatus.Lat.Value : 0;
            data.Lon = gpsStatus.Lon.HasValue ? gpsStatus.Lon.Value : 0;
            // Coordinates are passed longitude first; missing ones become 0 and are still looked
            // up.
            data.Position = new RaldatroPoiBll().Single(new PointD(data.Lon, data.Lat));
            data.Speed = gpsStatus.Speed.HasValue ? gpsStatus.Speed.Value : 0;
            // Each hardware reading that has no value is reported as 0, so 0 cannot be told apart
            // from a missing reading.
            data.P2 = state.PId.P2.HasValue ? state.PId.P2.Value : 0;
            data.P3 = state.PId.P3.HasValue ? state.PId.P3.Value : 0;
            data.P4 = state.PId.P4.HasValue ? state.PId.P4.Value : 0;
            data.P5 = state.PId.P5.HasValue ? state.PId.P5.Value : 0;
            data.P6 = state.PId.P6.HasValue ? state.PId.P6.Value : 0;
            data.P10 = state.PId.P10.HasValue ? state.PId.P10.Value : 0;
            data.P11 = state.PId.P11.HasValue ? state.PId.P11.Value : 0;
            data.P12 = state.PId.P12.HasValue ? state.PId.P12.Value : 0;
            data.P13 = state.PId.P13.HasValue ? state.PId.P13.Value : 0;
            data.P18 = state.PId.P18.HasValue ? state.PId.P18.Value : 0;

            return data;
        }
        #endregion

        #region 环界合作商接口

        /// <summary>
        /// 环界合作商接口
        /// </summary>
        /// <param name="macid">macid</param>
        /// <param name="vin">Vin码</param>
        /// <returns>车辆信息</returns>
        public HuiLgetVehicleInfoDto HuiLgetVehicleInfo(string macid, string vin)
        {
            HuiLgetVehicleInfoDto result = new HuiLgetVehicleInfoDto();


            var ioc = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            // A macid wins: when one is given, vin is ignored and the VIN comes from the device
            // record.
            if (!string.IsNullOrEmpty(macid))
            {
                GpsUser gpsUser = new GpsUserBll().LoadByMacid(macid);
                if (null == gpsUser) return result;

                // GPS info must be written before vehicle info, because GetVehicleInfo keeps these
                // address, phone, name and plate values whenever the vehicle file has empty ones.
                this.GetGpsInfo(result, gpsUser);
                this.GetHardWareInfo(result, macid);

                if (!string.IsNullOrEmpty(gpsUser.VINNumber))
                {
                    result.VINNumber = gpsUser.VINNumber;
                    VehicleFileList vehicleFiles = new Brand4SServerBll().GetVehicleInfoByVINNumber(gpsUser.VINNumber);
                    // A missing vehicle file returns early, but the device and hardware fields are
                    // already filled in.
                    if (null == vehicleFiles) return result;
                    this.GetVehicleInfo(result, vehicleFiles);
                }
            }
            else
            {
                // VIN path: the vehicle file is required, and device data is added only when the
                // file names a macid that resolves to a device.
                VehicleFileList vehicleFiles = new Brand4SServerBll().GetVehicleInfoByVINNumber(vin);
                if (null == vehicleFiles) return result;
                if (!string.IsNullOrEmpty(vehicleFiles.Macid))
                {
                    GpsUser gpsUser = new GpsUserBll().LoadByMacid(vehicleFiles.Macid);
                    if (null == gpsUser) return result;

                    this.GetGpsInfo(result, gpsUser);
                    this.GetHardWareInfo(result, gpsUser.macid);
                }
                // The VIN is the caller's vin, set even when no device is linked.
                result.VINNumber = vin;
                this.GetVehicleInfo(result, vehicleFiles);
            }

            return result;
        }

        /// <summary>
        /// Copies device identity and contact details; the contact fields pass through TrimNull.
        /// </summary>
        private void GetGpsInfo(HuiLgetVehicleInfoDto result, GpsUser gpsUser)
        {
            result.Macid = gpsUser.macid;
            result.DeviceId = gpsUser.Id.ToString("n");
            result.Address = gpsUser.linkaddr.TrimNull();
            result.Tel = gpsUser.linktel.TrimNull();
            result.CustomerName = gpsUser.linkname.TrimNull();
            result.PlateNumber = gpsUser.platenumber.TrimNull();
        }

        /// <summary>
        /// Adds hardware readings, GPS position, mileage, location time and fault codes; a missing
        /// state or status leaves those fields untouched.
        /// </summary>
        private void GetHardWareInfo(HuiLgetVehicleInfoDto result, string macid)
        {
            var ioc = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            CarHardWareState state = new CarHardWareStateBll().LoadOrDefault(macid);
            if (null != state)
            {
                result.StateTime = (state.StateTime.AddHours(8)).ToString("yyyy-MM-dd HH:mm:ss");
                result.P2 = state.PId.P2.HasValue ? state.PId.P2.Value : 0;
                result.P3 = state.PId.P3.HasValue ? state.PId.P3.Value : 0;
                result.P4 = state.PId.P4.HasValue ? state.PId.P4.Value : 0;
                result.P5 = state.PId.P5.HasValue ? state.PId.P5.Value : 0;
                result.P6 = state.PId.P6.HasValue ? state.PId.P6.Value : 0;
                result.P7 = state.PId.P7.HasValue ? state.PId.P7.Value : 0;
                result.P8 = state.PId.P8.HasValue ? state.PId.P8.Value : 0;
                result.P9 = state.PId.P9.HasValue ? state.PId.P9.Value : 0;
                result.P10 = state.PId.P10.HasValue ? state.PId.P10.Value : 0;
                result.P11 = state.PId.P11.HasValue ? state.PId.P11.Value : 0;
                result.P12 = state.PId.P12.HasValue ? state.PId.P12.Value : 0;
                result.P13 = state.PId.P13.HasValue ? state.PId.P13.Value : 0;
                result.P14 = state.PId.P14.HasValue ? state.PId.P14.Value : 0;
                result.P18 = state.PId.P18.HasValue ? state.PId.P18.Value : 0;
                result.P47 = state.PId.P47.HasValue ? state.PId.P47.Value : 0;
            }

            GpsStatus gpsStatus = new GpsStatusBll().LoadOrDefault(macid);
            if (null != gpsStatus)
            {
                result.Lat = gpsStatus.Lat.HasValue ? gpsStatus.Lat.Value : 0;
                result.Lon = gpsStatus.Lon.HasValue ? gpsStatus.Lon.Value : 0;
                result.Position = new RaldatroPoiBll().Single(new PointD(result.Lon, result.Lat));
                // Speed is sent in the P1 slot, next to the hardware readings P2 to P47.
                result.P1 = gpsStatus.Speed.HasValue ? gpsStatus.Speed.Value : 0;
                result.CurrentMil = gpsStatus.Mil.HasValue ? (int)gpsStatus.Mil.Value : 0;
                // Without a GPS time, the location time is set to the current UTC time minus 365
                // days.
                result.LocationTime = gpsStatus.GpsTime.HasValue ? gpsStatus.GpsTime.Value.AddHours(8).ToString("yyyy-MM-dd HH:mm:ss") : DateTime.UtcNow.AddDays(-365).ToString("yyyy-MM-dd HH:mm:ss");
            }

            // Fault codes are computed whether or not state or status were found.
            result.CurCode = GetCurCode(macid);
        }

        /// <summary>
        /// Owner and car fields from the vehicle file; contact-type fields overwrite the GPS values
        /// only when the file's value is non-empty.
        /// </summary>
        private void GetVehicleInfo(HuiLgetVehicleInfoDto result, VehicleFileList vehicleFiles)
        {
            CarOwnerInfo ownerInfo = vehicleFiles.CarOwnerInfo == null ? new CarOwnerInfo() : vehicleFiles.CarOwnerInfo;
            result.DriverNumber = ownerInfo.DriverNumber.TrimNull();
            result.IDNumber = ownerInfo.IDNumber.TrimNull();
            result.Address = string.IsNullOrEmpty(ownerInfo.PostalAddress) ? result.Address : ownerInfo.PostalAddress;
            result.Tel = string.IsNullOrEmpty(ownerInfo.OwnerTel) ? result.Tel : ownerInfo.OwnerTel;
            result.CustomerName = string.IsNullOrEmpty(ownerInfo.OwnerName) ? result.CustomerName : ownerInfo.OwnerName;

            CarInfo carInfo = vehicleFiles.CarInfo == null ? new CarInfo() : vehicleFiles.CarInfo;
            result.Models = carInfo.Models.TrimNull();
            result.Colour = carInfo.Colour.TrimNull();
            result.EngineNumber = carInfo.EngineNumber.TrimNull();
            result.UpBrand = (carInfo.UpBrand.AddHours(8)).ToString("yyyy-MM-dd");
            result.PlateNumber = string.IsNullOrEmpty(carInfo.PlateNumber) ? result.PlateNumber : carInfo.PlateNumber;
        }

        /// <summary>
        /// Groups the device's current OBD fault codes into systems defined in the "cn" language
        /// table and returns one entry per code with its group Id and Chinese description.
        /// </summary>
        public CurCodeDto GetCurCode(string macid)
        {
            GetCurCodeV3Bll curCodebll = new GetCurCodeV3Bll();

            // "obdcount" gives the number of systems; system i is the comma-separated list under
            // "obd_sys_" + i, whose first item doubles as the title.
            int syscount = int.Parse(GetLanguage("cn", "obdcount"));
            Dictionary<int, List<string>> sysCode = new Dictionary<int, List<string>>();
            Dictionary<int, int> sysObdCount = new Dictionary<int, int>();

            for (int i = 0; i < syscount; i++)
            {
                // For a list "X,P01,P02" the group holds all three strings, so the title is also
                // used as a match pattern.
                var HashCode = GetLanguage("cn", "obd_sys_" + i).Split(',');
                sysCode[i] = new List<string>();
                for (int k = 0; k < HashCode.Length; k++)
                {
                    sysCode[i].Add(HashCode[k]);
                }
                sysObdCount[i] = 0;
            }


            List<GetCurCodeV3_SystitleDto> titles = new List<GetCurCodeV3_SystitleDto>();
            List<GetCurCodeV3_SysCurDecDto> Decses = new List<GetCurCodeV3_SysCurDecDto>();

            GetCurCodeV3MaxDto MD = curCodebll.GetobdDatas(macid);

            int hls = 100;

            // No rows means no entries, and the count of every group stays 0.
            if (null != MD.rows)
            {
                hls -= MD.rows.Count() * 10;

                foreach (ObdFaultCode MDS in MD.rows)
                {
                    string CodeGroup = "";
                    // The break below leaves only the inner loop, so later groups are still tested
                    // and the last group with a matching substring wins: a code matching groups 1
                    // and 3 ends in group 3.
                    foreach (KeyValuePair<int, List<string>> urs in sysCode)
                    {
                        if (urs.Value.Count == 0)
                        {
                            CodeGroup = 9 + "";
                            break;
                        }
                        foreach (string sp in urs.Value)
                        {
                            // An empty code matches the first string of every group, so it lands
                            // in the last group.
                            if ((string.IsNullOrEmpty(MDS.ObdCodeStr)) || (MDS.ObdCodeStr.IndexOf(sp) >= 0))
                            {
                                CodeGroup = urs.Key + "";
                                break;
                            }
                        }

                    }

                    // A code that matches nothing goes to group 9, so the increment below needs
                    // key 9 among the configured groups.
                    if (CodeGroup == "")
                        CodeGroup = 9 + "";

                    sysObdCount[int.Parse(CodeGroup)]++;
                    Decses.Add(new GetCurCodeV3_SysCurDecDto()
                    {
                        sysId = CodeGroup,
                        obdcode = (string.IsNullOrEmpty(MDS.ObdCodeStr)) ? "" : MDS.ObdCodeStr,
                        obdcodestr = (string.IsNullOrEmpty(MDS.ObdCodeStr)) ? "" : MDS.ObdCodeStr,
                        obddescription = MDS.GetDescr("cn"),
                        obddescription_en = "",
                    });


                }
            }


            foreach (KeyValuePair<int, List<string>> urs in sysCode)
            {
                GetCurCodeV3_SystitleDto AddTtitle = new GetCurCodeV3_SystitleDto();
                AddTtitle.sysId = urs.Key + "";
                // Title is the first string of the group's list.
                AddTtitle.obdTitle = (string.IsNullOrEmpty(urs.Value[0])) ? "" : urs.Value[0];
                AddTtitle.obdCount = sysObdCount[urs.Key];
                titles.Add(AddTtitle);
            }

            CurCodeDto data = new CurCodeDto()
            {
                data = Decses,
                time = (Extend.GetDateTime(MD.time).AddHours(8)).ToString("yyyy-MM-dd HH:mm:ss")
            };
            return data;
        }

        /// <summary>
        /// Looks up a key for a language in the XML language table; the third argument is passed as
        /// false.
        /// </summary>
        private string GetLanguage(string language, string key)
        {
            return XMLAPI.Lang.getHashByKey(language, key, false);
        }


        #endregion

        #region 获取验证码
        /// <summary>
        /// 发送验证码
        /// </summary>
        /// <param name="telNumber">手机号</param>
        /// <param name="verifyCode">验证码</param>
        /// <returns>发送结果</returns>
        public ApiErrDto GpsSendVerifyMessage(string telNumber, string verifyCode, string applyId)
        {
            //用户Id
            Guid userId = Guid.Empty;

            try
            {
                #region 数据插入
                GpsModel.VerifyMessage.VerifyMessage message = new GpsModel.VerifyMessage.VerifyMessage();
                // The status string decides the result: "true" stores the code, "15" means
                // CodeOver, the illegal-number code means MessageError, and anything else is
                // InternalServerError.
                string IsSuccess = IsVerifyMessageType(telNumber, verifyCode);

                if (IsSuccess == "true")
                {
                    message.MessageCode = verifyCode;
                    message.TelNumber = telNumber;
                    // Only the code and phone number are set on the stored message.
                    if (VerifyMessageManage.Insert(message))
                        return ApiErrDto.OK;
                    else
                        return ApiErrDto.InternalServerError;

                }
                else
                {
                    if (IsSuccess == "15")
                    {
                        return ApiErrDto.CodeOver;
                    }
                    else if (IsSuccess == "isv.MOBILE_NUMBER_ILLEGAL")
                    {
                        return ApiErrDto.MessageError;
                    }
                    else
                    {
                        return ApiErrDto.InternalServerError;
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is logged with its full text and reported as InternalServerError
                // instead of being thrown.
                Logger.Error(ex.ToString(), null);
                return ApiErrDto.InternalServerError;
            }
        }

        /// <summary>
        /// Returns the status string from VerifyReser; the initial "false" is always replaced.
        /// </summary>
        private string IsVerifyMessageType(string telNumber, string verifyCode)
        {
            string res = "false";
            res = VerifyReser(telNumber, verifyCode);

            return res;
        }

        public string VerifyReser(string telNumber, string verifyCod)
        {
            return "true";
        }


        #endregion

        #region 违章查询
        /// <summary>
        /// 违章查询
        /// </summary>
        /// <param name="plateNo">车牌号码</param>
        /// <param name="vinNo">车架号</param>
        /// <param name="engineNo">发动机号</param>
        /// <param name="city">城市code</param>
        /// <returns>违章查询结果</returns>
        public ViolationInquiryDto ViolationInquiry(string plateNo, string vinNo, string engineNo, string city, Guid loingId, string bundleId, LoginTypeEnum loginType)
        {
            // Both branches below overwrite this initial code and message.
            ViolationInquiryDto result = new ViolationInquiryDto() { ErrorCode = -1, Resmsg = "单号不一致！" };
            var ioc = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            // Parameters go to the violation service in the order plate, engine, VIN, city, unlike
            // this method's own order.
            ViolationRecordDto violationRecord = new GpsBasicsBll.User4Sinfo.VioQueryServerBll().RequestAggregationVioApi(plateNo, engineNo, vinNo, city);
            List<ViolationInfoDto> list = new List<ViolationInfoDto>();

            // Success is recognised only by the result code string "200".
            if (violationRecord.resultcode == "200")
            {
                result.ErrorCode = 0;
                result.Resmsg = "查询成功";

                foreach (var item in violationRecord.Lists)
                {
                    ViolationInfoDto info = new ViolationInfoDto();
                    // Each record is copied property by property into a fresh DTO, in the order
                    // the service returned them.
                    DataMapper mapper = new DataMapper(false);
                    mapper.Copy(item, info);

                    list.Add(info);
                }
                result.QueryResult = list;
            }
            else
            {
                // Failures log the whole response as JSON, return code 4 and pass the service's
                // reason through as the message; QueryResult is left unset.
                Logger.Error("违章查询：" + violationRecord.ToJson(), null);
                result.ErrorCode = 4;
                result.Resmsg = violationRecord.reason;
            }

            return result;

        }
        #endregion
    }
}
