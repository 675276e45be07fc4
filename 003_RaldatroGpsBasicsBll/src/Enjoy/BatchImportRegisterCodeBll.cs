/*
 * Handles two spreadsheet imports and a registration-code check. ImportRegisterCode reads IMEI and
 * code rows from an uploaded Excel file, matches them against existing equipment in one batch
 * lookup and writes each code onto its match. ImportMechanics turns each row of a mechanics
 * spreadsheet into a VehiclesMechanicsDocument placed under the importing account's hierarchy,
 * skipping plate numbers that repeat. Both imports queue their repository changes and commit once
 * at the end, setting IsOk from whether that commit changed anything. VerifyCode resolves a user
 * by device id or plate number and compares a supplied code with the one stored on that user's
 * equipment.
 */
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.MechanicsDocument;
using Raldatro.GpsModel.Responses;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.Enjoy;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Enjoy
{
    public class BatchImportRegisterCodeBll
    {
        /// <summary>
        /// 批量导入注册号
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        public BatchImportDto ImportRegisterCode(ParametFileData file)
        {
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repEqInfo = repFy.CreateGpsEquipment();
            // The whole upload is parsed in memory from the file's byte array.
            ExcelToDataBRADANEX toList = new ExcelToDataBRADANEX(new MemoryStream(file.FileData));
            IList<RegisterCodeBRADANEX> dataList = toList.GetList();
            List<string> imeList = new List<string>();
            foreach (RegisterCodeBRADANEX item in dataList)
            {
                // Every row's IMEI, empty ones included, goes into the single batch lookup below.
                imeList.Add(item.IMEI.ToString());
            }
            int successCount = 0;
            List<string> failList = new List<string>();
            var eqInfoBll = new GpsEquipmentBll();
            // Keyed by IMEI and holding only equipment that was found, so unknown IMEIs simply
            // have no entry.
            var eqInfos = eqInfoBll.LoadOrDefaultDictNotNull(imeList.ToArray());//能找到真实IMEI/SIM的设备

            foreach (var dr in dataList)
            {
                // Rows with an empty IMEI are skipped without counting as failures.
                if (dr.IMEI == "")
                {
                    continue;
                }
                // Rows with no matching equipment are neither counted nor added to failList.
                if (eqInfos.TryGetValue(dr.IMEI, out GpsEquipment _eqInfo))
                {
                    _eqInfo.Code = dr.RegisterCode;
                    repEqInfo.Update(_eqInfo);
                    // Counted as soon as the update is queued, so the returned count still
                    // reflects matched rows when IsOk is false.
                    successCount++;
                }
            }

            // A commit returning 0, e.g. when no row matched any equipment, yields IsOk false.
            if (repFy.GetUnitOfWork().Commit() > 0)
            {
                BatchImportDto result = new BatchImportDto()
                {
                    IsOk = true,
                    SuccessCount = successCount,
                    FailList = failList,
                };
                return result;
            }
            else
                return new BatchImportDto()
                {
                    IsOk = false,
                    SuccessCount = successCount,
                    FailList = failList,
                };
        }
        /// <summary>
        /// 验证用户上传的注册码
        /// </summary>
        /// <returns></returns>
        public ApiErrDto VerifyCode(string macid, string code, out string imei)
        {
            // Set before any return, so the caller always receives a value, empty on the early
            // error paths.
            imei = "";
            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repUser = repFy.CreateGpsUser();
            var user = new GpsUserBll().LoadByMacid(macid);
            if (user == null)
            {
                // Falls back to treating the macid argument as a plate number when no user has
                // that device id.
                user = repUser.Query().Where(p => p.platenumber == macid).FirstOrDefault();//通过车牌查找
            }
            if (user == null)
            {
                return ApiErrDto.ParameterErr;
            }
            var gpsequipmentBll = new GpsEquipmentBll();
            // The equipment is loaded by the resolved user's macid, which may differ from the
            // argument when the plate-number fallback was used.
            var status = gpsequipmentBll.LoadOrDefault(user.macid);
            if (status == null)
                return ApiErrDto.ParameterErr;
            // Returns the device id rather than the plate, and is set before the comparison so it
            // is filled for both Ok and RegisterCodeErr.
            imei = user.macid;
            // Compares against Code, the field ImportRegisterCode writes; the comparison is
            // ordinal string equality, so case and whitespace must match exactly.
            if (status.Code == code)
                return ApiErrDto.Ok;
            else
                return ApiErrDto.RegisterCodeErr;
        }

        /// <summary>
        /// 机械设备档案导入
        /// </summary>
        /// <param name="file"></param>
        /// <param name="loginId"></param>
        /// <returns></returns>
        public BatchImportDto ImportMechanics(ParametFileData file, System.Guid loginId)
        {
            ExcelToDataMechanics excelToData = new ExcelToDataMechanics(new MemoryStream(file.FileData));
            // The mechanics spreadsheet is parsed in memory into one DTO per row.
            IList<MechanicsInfoImportDto> mechanicsInfos = excelToData.GetList();

            IRepositoryFactory repFy = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            var repVehiclesMechanicsDocument = repFy.CreateVehiclesMechanicsDocument();
            var repGpsUserSort = repFy.CreateGpsUserSort();
            // Finds the importing account's sort record by loginId; its ParentPath plus its own Id
            // becomes every document's ParentUrl, e.g. ParentPath [A,B] and Id C give [A,B,C].
            var newUserSort = repGpsUserSort.Query().Where(o => o.Id == loginId).FirstOrDefault();
            // Copies ParentPath into a new list so appending the account's own Id leaves the
            // stored record untouched.
            List<Guid> parentPath = new List<Guid>(newUserSort.ParentPath);
            parentPath.Add(newUserSort.Id);

            int successCount = 0;
            List<string> failList = new List<string>();
            List<string> plateNumberList = new List<string>();
            foreach (var item in mechanicsInfos)
            {

                // Rows with no plate number skip both duplicate checks and are always imported.
                if (!string.IsNullOrEmpty(item.PlateNumber))
                {
                    // A plate already seen earlier in this file is reported as
                    // "OwnerName(PlateNumber)" and the row is skipped.
                    if (plateNumberList.Contains(item.PlateNumber))
                    {
                        failList.Add(item.OwnerName + "(" + item.PlateNumber + ")");
                        continue;
                    }
                    // Runs one query per plated row to find an existing document with the same
                    // plate in the repository.
                    var repeat = repVehiclesMechanicsDocument.Query().Where(o => o.PlateNumber == item.PlateNumber).FirstOrDefault();
                    if (repeat != null)
                    {
                        failList.Add(item.OwnerName + "(" + item.PlateNumber + ")");
                        continue;
                    }
                    // Recorded only after both checks pass, so the first occurrence of a plate in
                    // the file is the one imported.
                    plateNumberList.Add(item.PlateNumber);
                }


                // Vehicle details are copied field by field from the row into a nested
                // VehicleInfo.
                VehicleInfo vehicleInfo = new VehicleInfo();
                vehicleInfo.VINNumber = item.VINNumber;
                vehicleInfo.Color = item.Color;
                vehicleInfo.Manufacturer = item.Manufacturer;
                vehicleInfo.EngineNumber = item.EngineNumber;
                vehicleInfo.FuelType = item.FuelType;
                vehicleInfo.EngineDisplacement = item.EngineDisplacement;
                vehicleInfo.PolicyNumber = item.PolicyNumber;
                vehicleInfo.SecureType = item.SecureType;
                vehicleInfo.InsuranceCarriers = item.InsuranceCarriers;
                vehicleInfo.WholeMachineQuality = item.WholeMachineQuality;
                vehicleInfo.Gunuse = item.Gunuse;
                vehicleInfo.SwapInfo = item.SwapInfo;
                vehicleInfo.AnnualReviewStatus = item.AnnualReviewStatus;
                vehicleInfo.AllName = item.AllName;
                vehicleInfo.MobilePhone = item.MobilePhone;
                vehicleInfo.Address = item.Address;
                vehicleInfo.Registrar = item.Registrar;
                vehicleInfo.IdCode = item.IdCode;
                vehicleInfo.RecordDate = item.RecordDate;
                vehicleInfo.MechanicalBrand = item.MechanicalBrand;
                vehicleInfo.MechanicalModel = item.MechanicalModel;
                vehicleInfo.FactoryNumber = item.FactoryNumber;
                vehicleInfo.EngineModel = item.EngineModel;
                vehicleInfo.EnginePower = item.EnginePower;
                vehicleInfo.Identification = item.Identification;
                vehicleInfo.PlateCode = item.PlateCode;
                vehicleInfo.ShapeSize = item.ShapeSize;
                vehicleInfo.Capacity = item.Capacity;
                vehicleInfo.WalkWay = item.WalkWay;
                vehicleInfo.PurchaseDateS = item.PurchaseDateS;
                vehicleInfo.SecureTimeExpS = item.SecureTimeExpS;
                vehicleInfo.FactoryTimeS = item.FactoryTimeS;
                VehiclesMechanicsDocument addData = new VehiclesMechanicsDocument();
                // The importing login id serves as both the adder and the owning unit of each
                // document.
                addData.AddPeople = loginId;
                addData.ParentUrl = parentPath;
                addData.UnitId = loginId;
                addData.OwnerName = item.OwnerName;
                addData.OwnerTel = item.OwnerTel;
                addData.PostalAddress = item.PostalAddress;
                addData.Mailbox = item.Mailbox;
                addData.Remarks = item.Remarks;
                addData.Macid = item.Macid;
                addData.PlateNumber = item.PlateNumber;
                addData.MechanicalType = item.MechanicalType;
                addData.VehicleInfo = vehicleInfo;
                // Inserts are only queued; nothing is saved until the single commit below, and
                // successCount counts rows queued rather than rows saved.
                repVehiclesMechanicsDocument.Insert(addData);
                successCount++;
            }

            // One commit covers every queued insert, so IsOk reports on the batch as a whole, not
            // on individual rows.
            if (repFy.GetUnitOfWork().Commit() > 0)
            {
                BatchImportDto result = new BatchImportDto()
                {
                    IsOk = true,
                    SuccessCount = successCount,
                    FailList = failList,
                };
                return result;
            }
            else
                return new BatchImportDto()
                {
                    IsOk = false,
                    SuccessCount = successCount,
                    FailList = failList,
                };
        }
    }
}
