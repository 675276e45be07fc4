/*
 * Reads and writes the vehicle file record, which is looked up by the same Guid as the GPS user,
 * and maps it to and from the DTOs for vehicle, owner, insurance and service settings. Each Set
 * method refuses Guid.Empty. It then fetches the record through LoadOrDefaultAdd, copies the DTO
 * onto it with DataMapper, sets the date fields explicitly and saves through Update. The Get
 * methods also go through LoadOrDefaultAdd, so reading a vehicle that has no record inserts and
 * commits a blank one first. GetShortFiles pages users by sort group and joins each one to its
 * record through LoadOrDefaultDict, which fills gaps in memory only and stores nothing.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel;
using Raldatro.GpsModel.Enterprise;
using Raldatro.LocationService.Dtos.Enterprise;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Raldatro.GpsBasicsBll.Enterprise
{
    public class VehicleFilesBll
    {
        /// <summary>
        /// Returns one page of users whose SortID equals id, ordered by linkname, each paired with
        /// a few fields from its vehicle record. Users without a stored record get the values of a
        /// blank record.
        /// </summary>
        public GetProductManageDto GetShortFiles(Guid id, int total, int pageSize, int currentPage)
        {
            var repositories = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSort = repositories.CreateGpsUserSort();
           
            var gpsUsers = repositories.CreateGpsUser();
          
            var gpsVehicleFilesLog = repositories.CreateGpsVehicleFiles();
          
            int totalPage = 0;
            // GetResult returns the rows of currentPage and, through its out argument, the number
            // of matching records. Despite its name, totalPage holds that record count, as the
            // division below shows.
            IList<GpsUser> gpsUserList = gpsUsers.Page().Where(row => row.SortID == id).OrderBy(row => row.linkname).Size(pageSize).GetResult(out totalPage, currentPage);         
            // The page count is the record count divided by pageSize and rounded up: 45 records at
            // 10 per page gives 4.5, so 5 pages. pageSize must be above zero for this to give a
            // finite number that Convert.ToInt32 accepts.
            int totalcount = Convert.ToInt32(Math.Ceiling((totalPage / (pageSize * 1.0))));//总页数
            var guidlist = new List<Guid>();//获取所有Guid
            foreach (GpsUser gpsUser in gpsUserList)
            {
                guidlist.Add(gpsUser.Id);
            }
            // One batch load covers the whole page instead of one query per user, and every id
            // passed in comes back as a key.
            var builtInCaptchaLogListDictionary = LoadOrDefaultDict(guidlist.ToArray());
            var repayLogData = new List<VehicleFilesDtos>();
            GpsVehicleFiles gpsVehicleFiless;
            foreach (GpsUser gpsUser in gpsUserList)
            {
                gpsVehicleFiless = new GpsVehicleFiles { Id = gpsUser.Id };
                // The lookup always finds an entry because the dictionary was built from these
                // same user ids. The object assigned just above is therefore replaced by the
                // loaded record or its in-memory blank.
                builtInCaptchaLogListDictionary.TryGetValue(gpsUser.Id, out gpsVehicleFiless);
                repayLogData.Add(new VehicleFilesDtos
                {
                    Id = gpsUser.Id,
                    macid = gpsUser.macid,
                    linkname = gpsUser.linkname.TrimNull(),
                    platenumber = gpsUser.platenumber.TrimNull(),
                    CarDoBusinessPattern = gpsVehicleFiless.CarDoBusinessPattern.TrimNull(),
                    OwnersName = gpsVehicleFiless.OwnersName.TrimNull(),
                    CarType = gpsVehicleFiless.CarType.TrimNull(),
                    CarColor = gpsVehicleFiless.CarColor.TrimNull(),
                    CarBrand = gpsVehicleFiless.CarBrand.TrimNull()                  
                });
            }
            // totalCount carries the record count and totalPageCount the derived page count, while
            // total in the result repeats the record count.
            var page = new Page
            {
                currentPage = currentPage,
                pageSize = pageSize,
                totalPageCount = totalcount,
                totalCount = totalPage
            };
            var result = new GetProductManageDto { rows = repayLogData, page = page, total = totalPage };
            return result;
        }

        /// <summary>
        /// 设置服务设置信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetServiceSetInfo(ServiceSetInfoDto data)
        {
            // Guid.Empty is refused before any storage access, since LoadOrDefaultAdd would return
            // null for it.
            if (data.Id == Guid.Empty)
            {
                return false;
            }
            // This makes sure a row exists. For a new id, a blank record is inserted and committed
            // here before the update below, so that row remains even if the later update reports
            // nothing.
            var model = LoadOrDefaultAdd(data.Id);
            var mapper = new DataMapper(false);
            // Copies the DTO onto the entity. The date fields are then assigned from the DTO
            // through GetDateTime, replacing whatever the copy left in them.
            mapper.Copy(data, model);
            model.InsuranceOutTime = data.InsuranceOutTime.GetDateTime();
            model.TwoLevelMatainDueTime = data.TwoLevelMatainDueTime.GetDateTime();
            model.MatainTime = data.MatainTime.GetDateTime();
            model.OverdueDateGradeEvaluation = data.OverdueDateGradeEvaluation.GetDateTime();
            model.AnnualSurveyDate = data.AnnualSurveyDate.GetDateTime();
            model.ServiceBegin = data.ServiceBegin.GetDateTime();
            model.ServiceEndTime = data.ServiceEndTime.GetDateTime();
            model.SimStartTime = data.SimStartTime.GetDateTime();
            model.SimOverDueTime = data.SimOverDueTime.GetDateTime();
            model.AnnualCheckEffectiveDate = data.AnnualCheckEffectiveDate.GetDateTime();
            // True when the commit reports at least one affected row.
            return Update(model) > 0;
        }

        /// <summary>
        /// 保险信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetInsuranceInfo(InsuranceInfoDto data)
        {
            if (data.Id == Guid.Empty)
            {
                return false;
            }
            var model = LoadOrDefaultAdd(data.Id);
            var mapper = new DataMapper(false);
            // Same sequence as SetServiceSetInfo, with only the three insurance dates converted
            // after the copy.
            mapper.Copy(data, model);
            model.EffectiveDate = data.EffectiveDate.GetDateTime();
            model.LiabilityInsuranceOutTime = data.LiabilityInsuranceOutTime.GetDateTime();
            model.PropertyInsuranceOutTime = data.PropertyInsuranceOutTime.GetDateTime();
            return Update(model) > 0;
        }

        /// <summary>
        /// 设置车辆信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool SetVehicleInfo(GetVehicleInfoDto data)
        {
            if (data.Id == Guid.Empty)
            {
                return false;
            }
            var model = LoadOrDefaultAdd(data.Id);
            var mapper = new DataMapper(false);
            mapper.Copy(data, model);
            // RegistrationDate is the only field converted separately after the copy.
            model.RegistrationDate = data.RegistrationDate.GetDateTime();
            return Update(model) > 0;
        }

        public bool SetCarOwnerInfo(CarOwnerInfoDto data)
        {
            if (data.Id == Guid.Empty)
            {
                return false;
            }
            var model = LoadOrDefaultAdd(data.Id);
            var mapper = new DataMapper(false);
            // All owner fields come from the copy, and no date field needs converting.
            mapper.Copy(data, model);
            return Update(model) > 0;
        }
        /// <summary>
        /// Marks the entity as changed on a newly created GpsVehicleFiles repository, commits the
        /// unit of work and returns the count that Commit reports.
        /// </summary>
        private int Update(GpsVehicleFiles vehicleFiles)
        {
            var reps = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = reps.CreateGpsVehicleFiles();
            rep.Update(vehicleFiles);
            return reps.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 删除后当再次调用此方法将会再次创建
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsVehicleFiles LoadOrDefaultAdd(Guid id)
        {
            // Guid.Empty yields null, so callers that use the result directly must pass a
            // non-empty id.
            if (Guid.Empty == id)
            {
                return null;
            }
            var reps = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = reps.CreateGpsVehicleFiles();
            var data = rep.Load(id);
            // A missing record is created with only its Id set and committed at once. This is why
            // the Get methods below store rows as a side effect, and why a deleted record
            // reappears on the next call.
            if (data == null)
            {
                data = new GpsVehicleFiles { Id = id };
                rep.Insert(data);
                reps.GetUnitOfWork().Commit();
            }
            return data;
        }

        /// <summary>
        /// 加载实体,如果没有则创建一个新的
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public Dictionary<Guid, GpsVehicleFiles> LoadOrDefaultDict(Guid[] ids)
        {
            var dict = new Dictionary<Guid, GpsVehicleFiles>();
            // An empty array returns an empty dictionary without touching the repository, and a
            // null array fails on Length.
            if (ids.Length == 0)
            {
                return dict;
            }
            var reps = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = reps.CreateGpsVehicleFiles();
            var list = rep.Load(ids).ToList();
            foreach (var item in list)
            {
                // Null entries from the batch load are skipped, and a repeated Id keeps the last
                // item seen.
                if (item == null) { continue; }
                dict[item.Id] = item;
            }

            // Ids with no stored record get a blank entity in memory only; unlike
            // LoadOrDefaultAdd, nothing is inserted. Duplicate ids in the input collapse into one
            // key.
            foreach (var id in ids)
            {
                if (dict.ContainsKey(id))
                {
                    continue;
                }
                dict[id] = new GpsVehicleFiles { Id = id };
            }
            return dict;
        }


        /// <summary>
        /// 加载实体
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsVehicleFiles LoadOrDefaultInfo(Guid id)
        {
            if(Guid.Empty == id)
            {
                return null;
            }

            var reps = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var rep = reps.CreateGpsVehicleFiles();

            var data = rep.Load(id);

            // Same lookup as LoadOrDefaultAdd, except that the blank entity for a missing id is
            // neither inserted nor committed.
            if (data == null)
            {
                data = new GpsVehicleFiles { Id = id };              
            }

            return data;
        }

        /// <summary>
        /// 获取车辆信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GetVehicleInfoDto GetVehicleInfo(Guid id)
        {
            // Reading creates and commits a blank record when none exists. The id must be
            // non-empty, because LoadOrDefaultAdd returns null for Guid.Empty.
            var model = LoadOrDefaultAdd(id);
            return new GetVehicleInfoDto
            {
                Id = model.Id,
                CarPhone = model.CarPhone.TrimNull(),
                CarType = model.CarType.TrimNull(),
                CarDoBusinessPattern = model.CarDoBusinessPattern.TrimNull(),
                CarNumColor = model.CarNumColor.TrimNull(),
                CarColor = model.CarColor.TrimNull(),
                CarBrand = model.CarBrand.TrimNull(),
                FuelTankModel = model.FuelTankModel.TrimNull(),
                DVRDeviceId = model.DVRDeviceId.TrimNull(),
                TransportCertificateNumber = model.TransportCertificateNumber.TrimNull(),
                LineProperty = model.LineProperty.TrimNull(),
                FilesNumber = model.FilesNumber.TrimNull(),
                RegistrationDate = model.RegistrationDate.GetTime(),
                EngineNumber = model.EngineNumber.TrimNull(),
                VehicleFrameNumber = model.VehicleFrameNumber.TrimNull(),
                UseCardNuber = model.UseCardNuber.TrimNull(),
                CheckSeat = model.CheckSeat.TrimNull()
            };
        }

        /// <summary>
        /// 获取车主信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public CarOwnerInfoDto GetCarOwnerInfo(Guid id)
        {
            // Same load-or-create step as GetVehicleInfo, so the same non-empty id rule applies.
            var model = LoadOrDefaultAdd(id);
            return new CarOwnerInfoDto
            {
                Id = model.Id,
                OwnersName = model.OwnersName.TrimNull(),
                IdentityNumber = model.IdentityNumber.TrimNull(),
                CertificateNumber = model.CertificateNumber.TrimNull(),
                CertificateAddress = model.CertificateAddress.TrimNull(),
                DestinationSite = model.DestinationSite.TrimNull(),
                CarOwnerPhone = model.CarOwnerPhone.TrimNull(),
                CarOwnerEmail = model.CarOwnerEmail.TrimNull(),
                WorkUnit = model.WorkUnit.TrimNull(),
                PostalAddress = model.PostalAddress.TrimNull(),
                PostCode = model.PostCode.TrimNull()
            };
        }

        /// <summary>
        /// 保险信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public InsuranceInfoDto GetInsuranceInfo(Guid id)
        {
            var model = LoadOrDefaultAdd(id);
            return new InsuranceInfoDto
            {
                Id = model.Id,
                PolicyNumber = model.PolicyNumber.TrimNull(),
                EffectiveDate = model.EffectiveDate.GetTime(),
                ContractorCompany = model.ContractorCompany,
                LiabilityInsuranceNumber = model.LiabilityInsuranceNumber.TrimNull(),
                LiabilityInsuranceOutTime = model.LiabilityInsuranceOutTime.GetTime(),
                LiabilityInsuranceCompany = model.LiabilityInsuranceCompany.TrimNull(),
                PropertyInsurancePolicyNo = model.PropertyInsurancePolicyNo.TrimNull(),
                PropertyInsuranceOutTime = model.PropertyInsuranceOutTime.GetTime(),
                PropertyInsuranceCompany = model.PropertyInsuranceCompany.TrimNull(),
                CommercialInsurancePolicyNo = model.CommercialInsurancePolicyNo.TrimNull(),
                InsuranceType = model.InsuranceType.TrimNull(),
            };
        }

        /// <summary>
        /// 获取服务设置信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public ServiceSetInfoDto GetServiceSetInfo(Guid id)
        {
            // Same load-or-create step as the other Get methods.
            var model = LoadOrDefaultAdd(id);
            return new ServiceSetInfoDto
            {
                Id = model.Id,
                InsuranceOutTime = model.InsuranceOutTime.GetTime(),
                TwoLevelMatainDueTime = model.TwoLevelMatainDueTime.GetTime(),
                MatainTime = model.MatainTime.GetTime(),
                MatainMil = model.MatainMil,
                FuelCostPerKilometer = model.FuelCostPerKilometer,
                AverageHundredFuelCostPHK = model.AverageHundredFuelCostPHK,
                AverageFuelCostPHK = model.AverageFuelCostPHK,
                OverdueDateGradeEvaluation = model.OverdueDateGradeEvaluation.GetTime(),
                AnnualSurveyDate = model.AnnualSurveyDate.GetTime(),
                ServiceBegin = model.ServiceBegin.GetTime(),
                ServiceEndTime = model.ServiceEndTime.GetTime(),
                SimStartTime = model.SimStartTime.GetTime(),
                SimOverDueTime = model.SimOverDueTime.GetTime(),
                SimPassword = model.SimPassword.TrimNull(),
                NumberDaysInAdvance = model.NumberDaysInAdvance,
                AnnualCheckEffectiveDate = model.AnnualCheckEffectiveDate.GetTime(),
            };
        }
    }
}
