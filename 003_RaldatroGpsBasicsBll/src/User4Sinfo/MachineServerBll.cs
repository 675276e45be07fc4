/*
 * Reads and edits vehicle archive records (MachineFile) found by VIN, whose basic, insurance,
 * license and loan details are held as separate sub-objects, and lists a customer's records a page
 * at a time. Each setter loads the record through GetMachineInfoByVINNumber and returns ID_VALID
 * when none is found. It then copies the DTO into a newly built sub-object with DataMapper, swaps
 * it in whole and saves through Updata, returning S200 when the commit reports changed rows and
 * D500 otherwise. Getters load the record the same way and map the sub-object back into a DTO,
 * passing strings through TrimNull and turning stored dates into GetTime() strings. Only the
 * insurance setter raises an event after saving.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using System.Linq.Expressions;
using Raldatro.Framework.Data;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.GpsBasicsBll.Events.Datas.TwoCharge;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    /// <summary>
    /// 4s店机动车信息操作
    /// </summary>
    public class MachineServerBll
    {
        #region 车辆基本信息
        /// <summary>
        /// 设置车辆基本信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public ApiErrDto SetMachineInfo(MachineInfoDto data, string vINNumber)
        {
            // 读取信息
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            // 判断当前id为机动车信息id 如果不等于就是错误的id
            if (machineObject == null)
                return ApiErrDto.ID_VALID;

            // A new MachineInfo replaces the stored one rather than being edited in place, so any
            // field the copy does not fill is left at the new object's default, not its old value.
            MachineInfo machineInfo = new MachineInfo();
            // 复制对象
            DataMapper cv = new DataMapper(false);
            cv.Copy(data, machineInfo);

            machineObject.MachineInfo = machineInfo;
            // Updata returns the unit-of-work commit count, and any count above zero is treated as
            // a successful save.
            return Updata(machineObject) > 0 ? ApiErrDto.S200 : ApiErrDto.D500;
        }

        /// <summary>
        /// 获取车辆信息
        /// </summary>
        /// <param name="vINNumber">机动车的车架号</param>
        /// <returns></returns>
        public MachineInfoDto GetMachineInfo(string vINNumber)
        {
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            // Macid and VINNumber are read from the record itself below, and the other fields from
            // its MachineInfo sub-object.
            var machineInfo = machineObject.MachineInfo;

            MachineInfoDto machineInfoDto = new MachineInfoDto()
            {
                Brand = machineInfo.Brand.TrimNull(),
                EngineNum = machineInfo.EngineNum.TrimNull(),
                EnterpriseNum = machineInfo.EnterpriseNum.TrimNull(),
                Gender = machineInfo.Gender,
                IDNumber = machineInfo.IDNumber.TrimNull(),
                Macid = machineObject.Macid.TrimNull(),
                OwnerAddress = machineInfo.OwnerAddress.TrimNull(),
                OwnerName = machineInfo.OwnerName.TrimNull(),
                OwnerTel = machineInfo.OwnerTel.TrimNull(),
                StandbyAddr = machineInfo.StandbyAddr.TrimNull(),
                StandbyTel = machineInfo.StandbyTel.TrimNull(),
                Tonnage = machineInfo.Tonnage.TrimNull(),
                Type = machineInfo.Type.TrimNull(),
                VINNumber = machineObject.VINNumber.TrimNull(),
                Models = machineInfo.Models.TrimNull(),
                Colour = machineInfo.Colour.TrimNull()
            };
            return machineInfoDto;
        }
        #endregion

        #region 保险信息
        /// <summary>
        /// 获取保险信息
        /// </summary>
        /// <param name="vINNumber">机动车的车架号</param>
        /// <returns></returns>
        public MachineSecureInfoDto GetMachineSecureInfo(string vINNumber)
        {
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            var secureInfoList = machineObject.SecureInfo;

            // Unix epoch in UTC: a stored date equal to it is returned as an empty string instead
            // of its GetTime() value. DateTime equality compares ticks only, so a stored epoch
            // matches whatever its Kind.
            var date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            MachineSecureInfoDto machineSecureInfoDto = new MachineSecureInfoDto()
            {
                InsuranceCarriers = secureInfoList.InsuranceCarriers.TrimNull(),
                PolicyNumber = secureInfoList.PolicyNumber.TrimNull(),
                PolicyPrice = secureInfoList.PolicyPrice.TrimNull(),
                SecureType = secureInfoList.SecureType.TrimNull(),
                PurchaseDate = secureInfoList.PurchaseDate == date ? "" : secureInfoList.PurchaseDate.GetTime().ToString(),
                SecureTimeExp = secureInfoList.SecureTimeExp == date ? "" : secureInfoList.SecureTimeExp.GetTime().ToString()
            };
            return machineSecureInfoDto;
        }

        /// <summary>
        /// 设置保险信息
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public ApiErrDto SetMachineSecureInfo(MachineSecureInfoDto data, string vINNumber)
        {
            // 读取信息
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            // 判断当前id为机动车信息id 如果不等于就是错误的id
            if (machineObject == null)
                return ApiErrDto.ID_VALID;

            SecureInfo secureInfo = new SecureInfo();
            // 复制对象
            DataMapper cv = new DataMapper(false);
            cv.Copy(data, secureInfo);
            // The dates are set after Copy, parsed from the DTO's strings with GetDateTime, so
            // they override whatever the mapper put in these two fields.
            secureInfo.PurchaseDate = data.PurchaseDate.GetDateTime();
            secureInfo.SecureTimeExp = data.SecureTimeExp.GetDateTime();

            machineObject.SecureInfo = secureInfo;
            if (Updata(machineObject) > 0)
            {
                // The event is raised only once the commit reports changed rows, keyed by VIN and
                // scored with the new expiry's GetTime() value. A failed save raises nothing and
                // returns D500.
                EventBus.Instance.Publish(new AddSecureEvent
                {
                    Key = vINNumber,
                    Score = secureInfo.SecureTimeExp.GetTime()
                });
                return ApiErrDto.S200;
            }
            else
            {
                return ApiErrDto.D500;
            }
        }
        #endregion

        #region 行驶证信息
        /// <summary>
        /// 获取行驶证信息
        /// </summary>
        /// <param name="vINNumber">机动车的车架号</param>
        /// <returns></returns>
        public MachineLicenseInfoDto GetMachineLicenseInfo(string vINNumber)
        {
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            var licenseInfoList = machineObject.LicenseInfo;

            MachineLicenseInfoDto machineLicenseInfoDto = new MachineLicenseInfoDto()
            {
                ManageOffice = licenseInfoList.ManageOffice.TrimNull(),
                OperateFileNum = licenseInfoList.OperateFileNum.TrimNull(),
                OperateNum = licenseInfoList.OperateNum.TrimNull(),
                PlateNumber = licenseInfoList.PlateNumber.TrimNull(),
                RegisterNum = licenseInfoList.RegisterNum.TrimNull()
            };
            return machineLicenseInfoDto;
        }

        /// <summary>
        /// 设置行驶证信息
        /// </summary>
        /// <param name="data">数据对象</param>
        /// <returns></returns>
        public ApiErrDto SetMachineLicenseInfo(MachineLicenseInfoDto data, string vINNumber)
        {
            // 读取信息
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            // 判断当前id为机动车信息id 如果不等于就是错误的id
            if (machineObject == null)
                return ApiErrDto.ID_VALID;

            LicenseInfo licenseInfo = new LicenseInfo();
            // 复制对象
            DataMapper cv = new DataMapper(false);
            // As with the other setters, the license sub-object is replaced whole by a freshly
            // mapped one.
            cv.Copy(data, licenseInfo);

            machineObject.LicenseInfo = licenseInfo;
            return Updata(machineObject) > 0 ? ApiErrDto.S200 : ApiErrDto.D500;
        }
        #endregion

        #region 贷款信息
        /// <summary>
        /// 设置贷款信息
        /// </summary>
        /// <param name="data">数据对象</param>
        /// <returns></returns>
        public ApiErrDto SetMachineLoanInfo(MachineLoanInfoDto data, string vINNumber)
        {
            // 读取信息
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            // 判断当前id为机动车信息id 如果不等于就是错误的id
            if (machineObject == null)
                return ApiErrDto.ID_VALID;

            LoanInfo loanInfo = new LoanInfo();
            // 复制对象
            DataMapper cv = new DataMapper(false);
            cv.Copy(data, loanInfo);
            // The three loan dates are parsed from the DTO strings after Copy, overriding whatever
            // the mapper set for these fields.
            loanInfo.HandleDate = data.HandleDate.GetDateTime();
            loanInfo.LoanIssuingDate = data.LoanIssuingDate.GetDateTime();
            loanInfo.LoanMaturityDate = data.LoanMaturityDate.GetDateTime();

            machineObject.LoanInfo = loanInfo;
            return Updata(machineObject) > 0 ? ApiErrDto.S200 : ApiErrDto.D500;
        }
        /// <summary>
        /// 获取贷款信息
        /// </summary>
        /// <param name="vINNumber"></param>
        /// <returns></returns>
        public MachineLoanInfoDto GetMachineLoanInfo(string vINNumber)
        {
            var machineObject = GetMachineInfoByVINNumber(vINNumber);
            var loanInfoList = machineObject.LoanInfo;

            // Same epoch rule as the insurance getter: each of the three loan dates equal to the
            // Unix epoch comes back as an empty string, while IsLoan is passed through unchanged.
            var date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            MachineLoanInfoDto machineLoanInfoDto = new MachineLoanInfoDto()
            {
                ActualLoanAmount = loanInfoList.ActualLoanAmount.TrimNull(),
                GuaranteeCorporation = loanInfoList.GuaranteeCorporation.TrimNull(),
                LoanBank = loanInfoList.LoanBank.TrimNull(),
                LoanAmount = loanInfoList.LoanAmount.TrimNull(),
                IsLoan = loanInfoList.IsLoan,
                HandleDate = loanInfoList.HandleDate == date ? "" : loanInfoList.HandleDate.GetTime().ToString(),
                LoanIssuingDate = loanInfoList.LoanIssuingDate == date ? "" : loanInfoList.LoanIssuingDate.GetTime().ToString(),
                LoanMaturityDate = loanInfoList.LoanMaturityDate == date ? "" : loanInfoList.LoanMaturityDate.GetTime().ToString(),
                SurplusLoanAmount = loanInfoList.SurplusLoanAmount.TrimNull()
            };
            return machineLoanInfoDto;
        }
        #endregion

        #region 机动车列表
        /// <summary>
        /// 获取机动车列表
        /// </summary>
        public MachineFileListsDto GetMachineFiles(Guid custid, int currentPage, int ppage, int type, string info)
        {
            // The repository is resolved from the service locator's factory on each call, as in
            // GetMachineInfoByVINNumber and Updata.
            var fact = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = fact.CreateMachineFile();
            // Base filter: records whose UserList contains the customer id. Every search case
            // below keeps this condition and adds one exact-match field.
            Expression<Func<MachineFile, bool>> where = row => row.UserList.Contains(custid);
            // When info is null or empty the type is ignored and only the customer filter applies.
            if (!string.IsNullOrEmpty(info))
            {
                // Type picks the searched field: 1 Macid, 2 plate number, 3 owner name, 4 owner
                // phone, 5 VIN, 6 ID number. Any other value keeps the base filter, so type 9 with
                // info set lists all of the customer's records.
                switch (type)
                {
                    case 1:
                        where = row => row.UserList.Contains(custid) && row.Macid == info;
                        break;
                    case 2:
                        where = row => row.UserList.Contains(custid) && row.LicenseInfo.PlateNumber == info;
                        break;
                    case 3:
                        where = row => row.UserList.Contains(custid) && row.MachineInfo.OwnerName == info;
                        break;
                    case 4:
                        where = row => row.UserList.Contains(custid) && row.MachineInfo.OwnerTel == info;
                        break;
                    case 5:
                        where = row => row.UserList.Contains(custid) && row.VINNumber == info;
                        break;
                    case 6:
                        where = row => row.UserList.Contains(custid) && row.MachineInfo.IDNumber == info;
                        break;
                }
            }
            int total = 0;
            // Records are ordered by AddTime ascending and cut into pages of ppage. GetResult
            // fills total with the full match count by reference and returns the page numbered
            // currentPage.
            var list = rep.Page().Where(where).OrderBy(row => row.AddTime).Size(ppage).GetResult(ref total, currentPage);
            // The page count below multiplies by 1.0 to force floating division before rounding
            // up: total 21 with ppage 10 gives Ceiling(2.1) = 3, where integer division would give
            // 2.
            var machineList = new List<MachineFilesDto>();

            // 计算总页数
            int totalPageCount = Convert.ToInt32(Math.Ceiling(total / (ppage * 1.0)));

            foreach (MachineFile item in list)
            {
                // Any sub-object may be null on a listed record, so it is replaced by a new empty
                // instance and its fields map through TrimNull or their defaults instead of
                // throwing.
                var machineInfo = item.MachineInfo == null ? new MachineInfo() : item.MachineInfo;
                var licenseInfo = item.LicenseInfo == null ? new LicenseInfo() : item.LicenseInfo;
                var secureInfo = item.SecureInfo == null ? new SecureInfo() : item.SecureInfo;
                var loanInfo = item.LoanInfo == null ? new LoanInfo() : item.LoanInfo;
                // Unlike the single-record getters, SecureTimeExp and AddTime are passed here as
                // raw GetTime() values with no epoch check.
                machineList.Add(new MachineFilesDto
                {
                    VINNumber = item.VINNumber,
                    OwnerName = machineInfo.OwnerName.TrimNull(),
                    OwnerTel = machineInfo.OwnerTel.TrimNull(),
                    PlateNumber = licenseInfo.PlateNumber.TrimNull(),
                    SecureTimeExp = secureInfo.SecureTimeExp.GetTime(),
                    AddTime = item.AddTime.GetTime(),
                    Brand = machineInfo.Brand.TrimNull(),
                    InsuranceCarriers = secureInfo.InsuranceCarriers.TrimNull(),
                    Macid = item.Macid,
                    Type = machineInfo.Type.TrimNull(),
                    IsLoan = loanInfo.IsLoan
                });
            }
            var machineDto = new MachineFileListsDto();
            // The same total is returned both here and as page.totalCount.
            machineDto.total = total;
            machineDto.rows = machineList;
            machineDto.page = new Page
            {
                currentPage = currentPage,
                pageSize = ppage,
                totalCount = total,
                totalPageCount = totalPageCount,
            };
            return machineDto;
        }
        #endregion

        #region 公用方法
        /// <summary>
        /// 通过车架号读取机动车对象
        /// </summary>
        /// <param name="vINNumber"></param>
        /// <returns></returns>
        public MachineFile GetMachineInfoByVINNumber(string vINNumber)
        {
            var fact = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = fact.CreateMachineFile();
            // Returns the first record whose VIN matches exactly, or null when none does; the
            // setters turn that null into ID_VALID.
            var machineObject = rep.Query().Where(o => o.VINNumber == vINNumber).FirstOrDefault();
            return machineObject;
        }
        /// <summary>
        /// 更新机动车对象
        /// </summary>
        /// <param name="machineInfo"></param>
        /// <returns></returns>
        public int Updata(MachineFile machineInfo)
        {
            var fact = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = fact.CreateMachineFile();
            // Update marks the record on a freshly resolved repository, and Commit on the same
            // factory's unit of work returns the count that callers compare with zero.
            rep.Update(machineInfo);
            return fact.GetUnitOfWork().Commit();
        }
        #endregion
    }
}
