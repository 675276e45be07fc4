/*
 * Stores, reads and reports the insurance policy data kept on a vehicle record found by VIN.
 * EntryPolicy and EntryExtension save an uploaded picture through PictureServer, create or update
 * the vehicle's PolicyInfo, and write the record back through Brand4SServerBll. GetPolicy turns
 * the stored picture file names into download addresses. ACBHomeInfo gathers expiry times, mileage
 * and an order phone number for the user bound to a device. PolicyReport and PolicyReportToExcel
 * share the same six exact-match filters and use GetUserDic to match vehicles to users by VIN
 * before looking up each row's mileage and shop name.
 */
using Raldatro.GpsModel;
using Raldatro.GpsModel.Responses;
using Raldatro.LocationService.Dtos;
using ErrEnumDto = Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;
using GpsVms.Library.FileToData;
using MongoDB.Driver.Builders;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Raldatro.GpsModel.States;
using Raldatro.GpsModel.User4s;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsModel.Exts.Base;
using Raldatro.GpsBasicsBll.Status;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 用户保险
    /// </summary>
    public class PolicyInfoBll
    {
        /// <summary>
        /// Picture, amount and age limit are written only when a file is supplied. With a null file
        /// the record is still passed to Updata unchanged, and FileName comes back empty. When the
        /// vehicle is not found, nothing is saved and the preset server-error result is returned.
        /// </summary>
        public SettingPictureDto EntryPolicy(string vINNumber, ParametFileData file, string amount, DateTime ageLimit)
        {
            // The result starts as a server error with an empty file name, so every early return
            // reports failure without further setup.
            SettingPictureDto setting = new SettingPictureDto() { ErrorCode = ErrEnumDto.ApiErrDto.服务器异常, FileName = "" };
            var vaif = new Brand4SServerBll().GetVehicleInfoByVINNumber( vINNumber);
            if (vaif == null)
                return setting;
            PictureServer pictureServer = new PictureServer();
            var filename = "";
            if (file != null)
            {
                filename = pictureServer.SaveUserPic<VehicleFileList>(file.FileData, file.FileName);
                // IsPolicy 0 means the vehicle has no policy yet, so a fresh PolicyInfo is
                // attached and the flag is raised to 1. Later calls then take the update branch.
                if (vaif.IsPolicy == 0)
                {
                    PolicyInfo policyInfo = new PolicyInfo();
                    policyInfo.PolicyAgeLimit = ageLimit;
                    policyInfo.PolicyPrice = amount;
                    policyInfo.PolicyPicture = filename;
                    vaif.PolicyInfo = policyInfo;
                    vaif.IsPolicy = 1;
                }
                else
                {
                    var policyInfo = vaif.PolicyInfo;
                    // The old picture is removed only when one was stored, its name differs from
                    // the new one, and the save returned a non-empty name. Re-saving under the
                    // same name therefore keeps the file.
                    if (policyInfo.PolicyPicture != null && policyInfo.PolicyPicture != filename && filename != "")
                    {
                        //删除原来的照片
                        pictureServer.DeleteUserPic<VehicleFileList>(policyInfo.PolicyPicture);
                    }
                    policyInfo.PolicyAgeLimit = ageLimit;
                    policyInfo.PolicyPrice = amount;
                    policyInfo.PolicyPicture = filename;
                }
            }

            // Any positive count from Updata counts as success. Zero or less leaves the
            // server-error code, while FileName is still set on the next line.
            setting.ErrorCode = new Brand4SServerBll().Updata(vaif) > 0 ? ErrEnumDto.ApiErrDto.处理成功 : ErrEnumDto.ApiErrDto.服务器异常;
            setting.FileName = filename;

            return setting;

        }
        /// <summary>
        /// Follows the same lookup, save, delete-old and Updata flow as EntryPolicy but touches
        /// only ExtensionPicture. A PolicyInfo created here carries no price or age limit, yet
        /// IsPolicy is still set to 1.
        /// </summary>
        public SettingPictureDto EntryExtension(string vINNumber, ParametFileData file)
        {
            SettingPictureDto setting = new SettingPictureDto() { ErrorCode = ErrEnumDto.ApiErrDto.服务器异常, FileName = "" };
            var vaif = new Brand4SServerBll().GetVehicleInfoByVINNumber(vINNumber);
            if (vaif == null)
                return setting;
            PictureServer pictureServer = new PictureServer();
            var filename = "";
            if (file != null)
            {
                filename = pictureServer.SaveUserPic<VehicleFileList>(file.FileData, file.FileName);
                // As in EntryPolicy, a vehicle without a policy gets a new PolicyInfo here rather
                // than an update of an existing one.
                if (vaif.IsPolicy == 0)
                {
                    PolicyInfo policyInfo = new PolicyInfo();
                    policyInfo.ExtensionPicture = filename;
                    vaif.PolicyInfo = policyInfo;
                    vaif.IsPolicy = 1;
                }
                else
                {
                    var policyInfo = vaif.PolicyInfo;
                    // The old extension picture is deleted under the same three conditions as the
                    // policy picture in EntryPolicy.
                    if (policyInfo.ExtensionPicture != null && policyInfo.ExtensionPicture != filename && filename != "")
                    {
                        //删除原来的照片
                        pictureServer.DeleteUserPic<VehicleFileList>(policyInfo.ExtensionPicture);
                    }
                    policyInfo.ExtensionPicture = filename;
                }
            }

            setting.ErrorCode = new Brand4SServerBll().Updata(vaif) > 0 ? ErrEnumDto.ApiErrDto.处理成功 : ErrEnumDto.ApiErrDto.服务器异常;

            setting.FileName = filename;

            return setting;

        }
        /// <summary>
        /// Returns an empty DTO when the user, the user's vehicle or its policy is missing. Each
        /// picture link is built only when its file name is non-empty, so a vehicle with just an
        /// extension picture yields only ExtensionPicture.
        /// </summary>
        public GetPolicyInformationDto GetPolicy(Guid userid, string login_url, string mds, string apply)
        {
            GetPolicyInformationDto result = new GetPolicyInformationDto();
            var userinfo = new GpsUserBll().LoadById(userid);
            if (userinfo == null)
                return result;
            var val = new Brand4SServerBll().GetVehicleInfoByVINNumber(userinfo.VINNumber);
            if (val == null)
                return result;
            if (val.IsPolicy == 0)
                return result;
            var policyinfo = val.PolicyInfo;
            if (policyinfo.PolicyPicture != null && policyinfo.PolicyPicture != "")
            {
                // The exact string "web" selects the GetDataService.aspx path. Any other apply
                // value, including null, uses the GetDateServices.asmx/GetDate path. Both pass the
                // file name and mds as query parameters after login_url.
                if (apply == "web")
                {
                    result.Picture = string.Format("{0}/GetDataService.aspx?method=RaldatroDownPolicyPic&fileName={1}&mds={2}", login_url, policyinfo.PolicyPicture, mds);
                }
                else
                {
                    result.Picture = string.Format("{0}/GetDateServices.asmx/GetDate?method=RaldatroDownPolicyPic&fileName={1}&mds={2}", login_url, policyinfo.PolicyPicture, mds);
                }
            }

            if (policyinfo.ExtensionPicture != null && policyinfo.ExtensionPicture != "")
            {
                if (apply == "web")
                {
                    result.ExtensionPicture = string.Format("{0}/GetDataService.aspx?method=RaldatroDownPolicyPic&fileName={1}&mds={2}", login_url, policyinfo.ExtensionPicture, mds);
                }
                else
                {
                    result.ExtensionPicture = string.Format("{0}/GetDateServices.asmx/GetDate?method=RaldatroDownPolicyPic&fileName={1}&mds={2}", login_url, policyinfo.ExtensionPicture, mds);
                }
            }
            result.Amount = policyinfo.PolicyPrice.TrimNull();
            result.PolicyAgeLimit = policyinfo.PolicyAgeLimit.GetTime();
            return result;
        }
        /// <summary>
        /// Every numeric field starts at 0, and IsVehicleUser stays 0 unless a vehicle record is
        /// found. An unknown macid returns this default object with no Blockdate or OrderTel.
        /// </summary>
        public ACBHomeInfoDto ACBHomeInfo(string macid, Guid loginId, LoginTypeEnum loginType)
        {
            ACBHomeInfoDto result = new ACBHomeInfoDto()
            {
                LimitedTimeExp = 0,
                SecureTimeExp = 0,
                MaintainMilExp = 0,
                VoiExpiration = 0,
                IsVehicleUser = 0
            };
            // The Unix epoch in UTC is compared with the stored dates below. A date equal to it is
            // reported as 0 rather than converted.
            DateTime local = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            GpsUser userInfo = new GpsUserBll().LoadByMacid(macid);
            if (userInfo == null)
                return result;
            // Blockdate takes whichever of blockdate and out_time is earlier. When they are equal,
            // out_time is used.
            result.Blockdate = userInfo.blockdate < userInfo.out_time ? userInfo.blockdate.GetTime() : userInfo.out_time.GetTime();

            var getShopTel = new ShopTelBll().GetRescueAndAppointmentTel(loginId, loginType);
            result.OrderTel = getShopTel.OrderTel;

            var gpsstatus = new Raldatro.GpsBasicsBll.Status.GpsStatusBll().LoadOrDefault(macid);
            // Mileage falls back to 0 when the status has no Mil value.
            result.CurrentMill = gpsstatus.Mil.HasValue ? (int)gpsstatus.Mil.Value : 0;
            // Users without a VIN stop here, keeping Blockdate, OrderTel and CurrentMill but
            // leaving every vehicle field at 0.
            if (userInfo.VINNumber == null || userInfo.VINNumber == "")
                return result;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var vehicel = factory.CreateVehicleFileList();
            // The vehicle repository is queried directly by VIN, and the first match is used.
            var vaif = vehicel.Query().Where(o => o.VINNumber == userInfo.VINNumber).FirstOrDefault();
            if (vaif != null)
            {
                result.LimitedTimeExp = vaif.LimitedTimeExp == local ? 0 : vaif.LimitedTimeExp.GetTime();
                result.MaintainMilExp = vaif.MaintainMilExp;
                result.VoiExpiration = vaif.VoiExpiration == local ? 0 : vaif.VoiExpiration.GetTime();
                result.IsVehicleUser = 1;
                result.SecureTimeExp = 0;
                if (vaif.PolicyInfo != null)
                {
                    // Both the epoch and DateTime.MinValue count as an unset policy date and give
                    // 0. A vehicle with no PolicyInfo keeps the 0 set just above.
                    result.SecureTimeExp = (vaif.PolicyInfo.PolicyAgeLimit == local || vaif.PolicyInfo.PolicyAgeLimit == DateTime.MinValue) ? 0 : vaif.PolicyInfo.PolicyAgeLimit.GetTime();
                }
            }
            return result;
        }

        /// <summary>
        /// excel保险信息
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="type"></param>
        /// <param name="info"></param>
        /// <returns></returns>
        public List<PolicyInfoToExcelDto> PolicyReportToExcel(Guid custid, int type, string info)
        {
            // The base query takes vehicles whose UserList contains custid and whose IsPolicy is
            // 1. Each filter case below rebuilds it with one extra exact-match condition.
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carinfos = factory.CreateVehicleFileList();
            var query = carinfos
               .Query()
               .Where(row => row.UserList.Contains(custid) && row.IsPolicy == 1);

            // The type code is used only when info is non-empty: 1 plate, 2 ID number, 3 owner
            // name, 4 owner tel, 5 VIN, 6 running number. Any other type leaves the base query
            // unchanged.
            if (!string.IsNullOrEmpty(info))
            {
                switch (type)
                {
                    case 1:
                        query = carinfos
                       .Query()
                       .Where(row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarInfo.PlateNumber == info);
                        break;

                    case 2:
                        query = carinfos
                      .Query()
                      .Where(row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarOwnerInfo.IDNumber == info);
                        break;

                    case 3:
                        query = carinfos
                      .Query()
                      .Where(row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarOwnerInfo.OwnerName == info);
                        break;

                    case 4:
                        query = carinfos
                      .Query()
                      .Where(row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarOwnerInfo.OwnerTel == info);
                        break;

                    case 5:
                        query = carinfos
                      .Query()
                      .Where(row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.VINNumber == info);
                        break;

                    case 6:
                        query = carinfos
                      .Query()
                      .Where(row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarInfo.RunningNumber == info);
                        break;
                }
            }
            // All matches are loaded without paging, because the export needs every row.
            var list = query.ToList();
            List<PolicyInfoToExcelDto> result = new List<PolicyInfoToExcelDto>();
            // Users for the whole list are fetched in one query and keyed by VIN, so each row's
            // lookup below needs no further user query.
            var gpsUser = GetUserDic(list.Select(o => o.VINNumber).ToArray());
            GpsUserSortBll psUserSortBll = new GpsUserSortBll();
            // Num counts from 1 in query order. For example, three vehicles get 1, 2 and 3.
            int snum = 1;
            foreach (VehicleFileList model in list)
            {
                var thatShop = "";
                int curentmil = 0;
                var userid = "";
                // A vehicle with no matching user keeps an empty shop name and 0 mileage.
                if (gpsUser.TryGetValue(model.VINNumber, out GpsUser user))
                {
                    userid = user.Id.ToString("n");
                    var gpsstatus = new Raldatro.GpsBasicsBll.Status.GpsStatusBll().LoadOrDefault(user.macid);
                    curentmil = gpsstatus.Mil.HasValue ? (int)gpsstatus.Mil.Value : 0;
                    // The shop name is the deptname of the parent of the user's sort. A missing
                    // sort or parent leaves it empty, and each row costs two sort loads plus one
                    // status load.
                    GpsUserSort sort = psUserSortBll.Load(user.SortID);
                    if (sort != null)
                    {
                        GpsUserSort parentSort = psUserSortBll.Load(sort.ParentID);
                        if (parentSort != null)
                        {
                            thatShop = parentSort.deptname;
                        }
                    }
                }

                // Missing owner or car sub-records are replaced by empty instances, so the
                // property reads below do not hit null.
                var CarOwnerInfo = model.CarOwnerInfo == null ? new CarOwnerInfo() : model.CarOwnerInfo;
                var carinfo = model.CarInfo == null ? new CarInfo() : model.CarInfo;
                result.Add(new PolicyInfoToExcelDto()
                {
                    Num = snum++,
                    VINNumber = model.VINNumber,
                    PlateNumber = carinfo.PlateNumber.TrimNull(),
                    OwnerName = CarOwnerInfo.OwnerName.TrimNull(),
                    OwnerTel = CarOwnerInfo.OwnerTel.TrimNull(),
                    CurrentMill = curentmil,
                    MaintenanceMil = model.MaintainMilExp,
                    PurchaseDate = carinfo.PurchaseDate.ToString("yyyy-MM-dd"),
                    PolicyAmount = model.PolicyInfo.PolicyPrice,
                    PolicyAgeLimit = model.PolicyInfo.PolicyAgeLimit.ToString("yyyy-MM-dd"),
                    ThatShop = thatShop,
                });
            }
            return result;
        }


        /// <summary>
        /// 保险信息
        /// </summary>
        /// <param name="custid"></param>
        /// <returns></returns>
        public PolicyListDto PolicyReport(Guid custid, int currentPage, int ppage, int type, string info)
        {
            // Applies the same filter codes as PolicyReportToExcel, but builds an expression
            // predicate for the paged query instead of a queryable.
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var carinfos = factory.CreateVehicleFileList();
            Expression<Func<VehicleFileList, bool>> predicate = row => row.UserList.Contains(custid) && row.IsPolicy == 1;

            if (!string.IsNullOrEmpty(info))
            {
                switch (type)
                {
                    case 1:
                        predicate = row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarInfo.PlateNumber == info;
                        break;

                    case 2:
                        predicate = row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarOwnerInfo.IDNumber == info;
                        break;

                    case 3:
                        predicate = row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarOwnerInfo.OwnerName == info;
                        break;

                    case 4:
                        predicate = row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarOwnerInfo.OwnerTel == info;
                        break;

                    case 5:
                        predicate = row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.VINNumber == info;
                        break;

                    case 6:
                        predicate = row => row.UserList.Contains(custid) && row.IsPolicy == 1 && row.CarInfo.RunningNumber == info;
                        break;
                }
            }


            int total = 0;
            // GetResult fills total with the full match count through the ref argument and returns
            // only the rows of currentPage, ordered by AddTime with ppage rows per page.
            var carInfoList = carinfos.Page()
                                    .Where(predicate)
                                    .OrderBy(row => row.AddTime)
                                    .Size(ppage).GetResult(ref total, currentPage);


            List<PolicyInfoDto> policyInfoList = new List<PolicyInfoDto>();
            // Total pages are rounded up. For example, 45 rows at 10 per page gives 4.5 and then
            // 5. A ppage of 0 makes the division infinite or NaN, and Convert.ToInt32 then throws
            // OverflowException.
            var totalpage = Convert.ToInt32(Math.Ceiling(total * 1.0 / ppage));
            var gpsUser = GetUserDic(carInfoList.Select(o => o.VINNumber).ToArray());
            GpsUserSortBll psUserSortBll = new GpsUserSortBll();
            foreach (VehicleFileList model in carInfoList)
            {
                var thatShop = "";
                int curentmil = 0;
                var userid = "";
                if (gpsUser.TryGetValue(model.VINNumber, out GpsUser user))
                {
                    // The "n" format writes the Guid as 32 hex digits without hyphens. Rows
                    // without a matching user keep an empty UserId.
                    userid = user.Id.ToString("n");
                    var gpsstatus = new Raldatro.GpsBasicsBll.Status.GpsStatusBll().LoadOrDefault(user.macid);
                    curentmil = gpsstatus.Mil.HasValue ? (int)gpsstatus.Mil.Value : 0;
                    GpsUserSort sort = psUserSortBll.Load(user.SortID);
                    if (sort != null)
                    {
                        GpsUserSort parentSort = psUserSortBll.Load(sort.ParentID);
                        if (parentSort != null)
                        {
                            thatShop = parentSort.deptname;
                        }
                    }
                }

                var CarOwnerInfo = model.CarOwnerInfo == null ? new CarOwnerInfo() : model.CarOwnerInfo;
                var carinfo = model.CarInfo == null ? new CarInfo() : model.CarInfo;
                // Unlike the export, dates here go through GetTime instead of a yyyy-MM-dd string.
                // Each row also carries the current UTC time as ServerTime.
                policyInfoList.Add(new PolicyInfoDto()
                {
                    VINNumber = model.VINNumber,
                    PlateNumber = carinfo.PlateNumber.TrimNull(),
                    OwnerName = CarOwnerInfo.OwnerName.TrimNull(),
                    OwnerTel = CarOwnerInfo.OwnerTel.TrimNull(),
                    CurrentMill = curentmil,
                    MaintenanceMil = model.MaintainMilExp,
                    PurchaseDate = carinfo.PurchaseDate.GetTime(),
                    PolicyAmount = model.PolicyInfo.PolicyPrice,
                    PolicyAgeLimit = model.PolicyInfo.PolicyAgeLimit.GetTime(),
                    ServerTime = DateTime.UtcNow.GetTime(),
                    ThatShop = thatShop,
                    UserId = userid,
                });
            }
            var result = new PolicyListDto();
            result.total = total;
            result.rows = policyInfoList;
            // The paging block repeats total alongside the requested page, the page size and the
            // computed page count.
            result.page = new Raldatro.LocationService.Dtos.Enterprise.Page() { currentPage = currentPage, pageSize = ppage, totalCount = total, totalPageCount = totalpage };
            return result;
        }
        /// <summary>
        /// Runs one query for every user whose VIN is in vins. If several users share a VIN, the
        /// later one in the result list overwrites the earlier, so each VIN maps to exactly one
        /// user. An empty array gives an empty dictionary.
        /// </summary>
        private Dictionary<string, GpsUser> GetUserDic(string[] vins)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUser = factory.CreateGpsUser();
            var list = gpsUser.Query()
                .Where(row => vins.Contains(row.VINNumber))
                .ToList();
            Dictionary<string, GpsUser> result = new Dictionary<string, GpsUser>();
            foreach (GpsUser user in list)
            {
                result[user.VINNumber] = user;
            }
            return result;
        }
    }
}
