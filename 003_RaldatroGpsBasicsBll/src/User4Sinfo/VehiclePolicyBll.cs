/*
 * Maintains the vehicle policy record attached to a device, found as the first VehiclePolicy whose
 * Macid matches. PolicyEdit creates that record or replaces its basic vehicle and owner details.
 * The other editors load the existing record, change a few fields and save it through Updata. They
 * return Success only when the commit reports affected rows, and Error when the record is missing
 * or nothing was written. IsAudit links the methods: PolicyInitiate sets it to 0 and PolicyManual
 * to 1, PolicyTTList filters on it, and GetVehiclePolicyForWechat shows the policy number and
 * expiry only at 1.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.GpsBasicsBll.OtherConfig;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User4s;
using Raldatro.LocationService.Dtos.BetteryVConfig;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using DBAccess.Entity;
using GpsVms.Library.FileToData;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    public class VehiclePolicyBll
    {
        public ApiErrDto PolicyEdit(VehiclePolicyEditDto data, string macid, Guid custid)
        {
            var gpsModel = new GpsUserBll().LoadByMacid(macid);
            var UserSort = new GpsUserSortBll().Load(gpsModel.SortID);
            //所有父母
            List<Guid> list = new List<Guid>(UserSort.ParentPath);
            // The list holds every ancestor id from ParentPath followed by the device's own sort
            // id; PolicyTTList matches records whose UserList contains its custid, so a listing
            // for any sort along this chain includes the policy.
            list.Add(UserSort.Id);
            var policy = GetVehiclePolicy(macid);
            var mapper = new DataMapper(false);
            if (policy == null)
            {
                // When the device has no policy yet, a new one is built with basic info mapped
                // from the request, the caller as UserId and the sort chain as UserList, then
                // inserted and committed.
                policy = new VehiclePolicy();
                VBasicInfo vBasic = new VBasicInfo();
                mapper.Copy(data, vBasic);
                policy.VBasicInfo = vBasic;

                policy.Macid = macid;
                policy.UserId = custid;
                policy.UserList = list;
                return Insert(policy) > 0 ? ApiErrDto.Success : ApiErrDto.Error;
            }
            else
            {
                //旧的数据被加入UserId属性值
                if (policy.UserId == Guid.Empty)
                {
                    policy.UserId = custid;
                    policy.UserList = list;
                }

                // A fresh VBasicInfo replaces the stored one instead of being merged into it, so
                // every basic field comes from this request; PolicyEditMax is the method that
                // edits fields in place.
                VBasicInfo vBasic = new VBasicInfo();
                mapper.Copy(data, vBasic);
                policy.VBasicInfo = vBasic;

                return Updata(policy) > 0 ? ApiErrDto.Success : ApiErrDto.Error;
            }
        }

        public ApiErrDto PolicyEditMax(VehiclePolicyEditDto data, string macid)
        {
            // Requires an existing policy; a missing VBasicInfo is created, and only the listed
            // fields change, so other stored basic fields keep their values. PolicyPrice lives on
            // the policy itself, not in VBasicInfo.
            var policy = GetVehiclePolicy(macid);
            if (policy == null)
                return ApiErrDto.Error;

            if (policy.VBasicInfo == null)
                policy.VBasicInfo = new VBasicInfo();
            policy.VBasicInfo.BatteryNum = data.BatteryNum;
            policy.VBasicInfo.MotorNum = data.MotorNum;
            policy.VBasicInfo.VINNumber = data.VINNumber;
            policy.VBasicInfo.Brand = data.Brand;
            policy.PolicyPrice = data.PolicyPrice;
            policy.VBasicInfo.OwnerName = data.OwnerName;
            policy.VBasicInfo.OwnerTel = data.OwnerTel;
            policy.VBasicInfo.OwnerAddress = data.OwnerAddress;
            policy.VBasicInfo.IDNumber = data.IDNumber;

            return Updata(policy) > 0 ? ApiErrDto.Success : ApiErrDto.Error;
        }

        public ApiErrDto PolicyPerfect(string macid, string policyNo, DateTime expiryTime)
        {
            var policy = GetVehiclePolicy(macid);
            if (policy == null)
                return ApiErrDto.Error;

            policy.VPolicyInfo.PolicyNo = policyNo;
            policy.VPolicyInfo.ExpiryTime = expiryTime;
            return Updata(policy) > 0 ? ApiErrDto.Success : ApiErrDto.Error;
        }

        public ApiErrDto PolicyManual(string macid, Guid loginId)
        {
            var policy = GetVehiclePolicy(macid);
            if (policy == null)
                return ApiErrDto.Error;

            // Sets a fixed OrderId text, the logged-in user as auditor and IsAudit 1, the state
            // GetVehiclePolicyForWechat treats as purchased.
            policy.VPolicyInfo.OrderId = "人工投保";
            policy.Auditor = loginId;
            policy.IsAudit = 1;

            return Updata(policy) > 0 ? ApiErrDto.Success : ApiErrDto.Error;
        }

        /// <summary>
        /// 客户发起补充保险申请：保险记录回到未审核(0)，进入 PolicyTTList 的待录入列表
        /// </summary>
        public ApiErrDto PolicyInitiate(string macid, Guid loginId, ref string errMsg)
        {
            var policy = GetVehiclePolicy(macid);
            if (policy == null)
            {
                errMsg = "保险信息不存在";
                return ApiErrDto.Error;
            }
            // errMsg is written only on failure; on success the caller's value is left as passed
            // in. An ownerless record gets the initiating user as UserId, but its UserList is not
            // filled here.
            if (policy.UserId == Guid.Empty)
                policy.UserId = loginId;
            policy.IsAudit = 0;
            if (Updata(policy) > 0)
                return ApiErrDto.Success;
            errMsg = "保存失败";
            return ApiErrDto.Error;
        }

        public ApiErrDto PolicyChoice(string macid, int policyType, string policyPrice)
        {
            var policy = GetVehiclePolicy(macid);
            if (policy == null)
                return ApiErrDto.Error;
            policy.PolicyPrice = policyPrice;
            policy.PolicyType = policyType;
            return Updata(policy) > 0 ? ApiErrDto.Success : ApiErrDto.Error;
        }

        public ApiErrDto UploadPhoto(string macid, byte[] picData, string vco, string name)
        {
            var policy = GetVehiclePolicy(macid);
            if (policy == null)
                return ApiErrDto.Error;
            PictureServer server = new PictureServer();
            string picurl = "";
            // An empty byte array is rejected before anything is saved; otherwise the new picture
            // is stored first, and only then is the old file under the same key removed and the
            // key pointed at the new URL.
            if (picData.Length > 0)
            {
                picurl = server.SaveUserPic<VehiclePolicy>(picData, name);
                string oldUrl = policy.GetExtDataInfo(vco);
                if (oldUrl != "")
                {
                    server.DeleteUserPic<VehiclePolicy>(oldUrl);
                }
                policy.SetExtDataInfo(vco, picurl);

                // Uploading under the key VC2 also sets IsEffect to 1; other keys leave it
                // unchanged.
                if (vco == "VC2")
                {
                    policy.IsEffect = 1;
                }

                return Updata(policy) > 0 ? ApiErrDto.Success : ApiErrDto.Error;
            }
            else
            {
                return ApiErrDto.Error;
            }
        }

        /// <summary>
        /// 下载照片
        /// </summary>
        public List<DeviceTypeExtendDto> DownloadPhoto(string macid, string login_url, string mds, string[] keys)
        {
            var model = GetVehiclePolicy(macid);
            List<DeviceTypeExtendDto> list = new List<DeviceTypeExtendDto>();
            // A missing policy or ExtData yields an empty list, and keys with no stored value are
            // skipped, so the result can be shorter than keys.
            if (model != null && model.ExtData != null)
            {
                foreach (var key in keys)
                {
                    string value = model.GetExtDataInfo(key);
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Each URL points at the DownloadPolicyPhoto method of the service under
                        // login_url, passing the stored file value and mds in the query string.
                        string url = string.Format("{0}/GetDateServices.asmx/GetDate?method=DownloadPolicyPhoto&fileName={1}&mds={2}", login_url, value, mds);
                        list.Add(new DeviceTypeExtendDto() { Key = key, Value = url });
                    }
                }
            }
            return list;
        }

        public PolicyTTListDto PolicyTTList(Guid custid, int currentPage, int ppage, int type, string info, int state)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var fRep = factory.CreateVehiclePolicy();
            //搜索条件
            System.Linq.Expressions.Expression<Func<VehiclePolicy, bool>> expression = row => row.UserList.Contains(custid)&&row.IsAudit==state;
            if (!string.IsNullOrEmpty(info))
            {
                switch (type)
                {
                    case 1:
                        expression = row => row.UserList.Contains(custid) && row.Macid == info && row.IsAudit == state;
                        break;
                    case 2:
                        expression = row => row.UserList.Contains(custid) && row.VBasicInfo != null && row.VBasicInfo.OwnerName == info && row.IsAudit == state;
                        break;
                    case 3:
                        expression = row => row.UserList.Contains(custid) && row.VBasicInfo != null && row.VBasicInfo.OwnerTel == info && row.IsAudit == state;
                        break;
                    case 4:
                        expression = row => row.UserList.Contains(custid) && row.VBasicInfo != null && row.VBasicInfo.IDNumber == info && row.IsAudit == state;
                        break;
                    default:
                        break;
                }
            }
            int totalCount = 0;
            var list = fRep.Page().Where(expression).OrderByDescending(row => row.AddTime)
                .Size(ppage).GetResult(ref totalCount, currentPage);
            List<PolicyTTDto> listT = new List<PolicyTTDto>();
            // The page count rounds up: 45 matches at 20 per page gives 2.25 and so 3 pages. ppage
            // must be above zero, since a zero divisor makes the quotient non-finite and
            // Convert.ToInt32 throws.
            int totalPage = Convert.ToInt32(Math.Ceiling(totalCount / (ppage * 1.0)));
            foreach (var item in list)
            {
                var model = item.VBasicInfo == null ? new VBasicInfo() : item.VBasicInfo;
                listT.Add(new PolicyTTDto()
                {
                    VINNumber = model.VINNumber.TrimNull(),
                    IDNumber = model.IDNumber.TrimNull(),
                    OwnerName = model.OwnerName.TrimNull(),
                    OwnerTel = model.OwnerTel.TrimNull(),
                    AddTime = item.AddTime.GetTime(),
                    Macid = item.Macid,
                    Brand = model.Brand.TrimNull(),
                    OwnerAddress = model.OwnerAddress.TrimNull(),
                    PolicyPrice = item.PolicyPrice,
                    PolicyType = item.PolicyType
                });
            }
            PolicyTTListDto result = new PolicyTTListDto();
            result.total = totalCount;
            result.rows = listT;
            result.page = new LocationService.Dtos.User4Sinfo.Page() { currentPage = currentPage, pageSize = ppage, totalCount = totalCount, totalPageCount = totalPage };
            return result;
        }


        private VehiclePolicy GetVehiclePolicy(string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateVehiclePolicy();
            var policy = rep.Query().Where(o => o.Macid == macid).FirstOrDefault();
            return policy;
        }

        /// <summary>
        /// Updata and Insert each resolve the factory and commit its unit of work right away,
        /// returning the commit's row count, which callers compare with zero.
        /// </summary>
        private int Updata(VehiclePolicy policy)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateVehiclePolicy();
            rep.Update(policy);
            return factory.GetUnitOfWork().Commit();
        }

        private int Insert(VehiclePolicy policy)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateVehiclePolicy();
            rep.Insert(policy);
            return factory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// 微信公众号调用的获取保险信息方法
        /// </summary>
        public VehiclePolicyEditDto GetVehiclePolicyForWechat(string macid)
        {
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var rep = factory.CreateVehiclePolicy();
            var policy = rep.Query().Where(o => o.Macid == macid).FirstOrDefault();

            if (policy != null)
            {
                string PlateNumber = "";
                var gSMBll = new GpsUserBll();
                GpsUser gpsuser = gSMBll.LoadByMacid(macid);
                if (gpsuser!=null)
                {
                    // The plate number falls back to the user's full name when it is empty, and
                    // stays empty when no GpsUser exists.
                    PlateNumber = string.IsNullOrEmpty(gpsuser.platenumber) ? gpsuser.fullName : gpsuser.platenumber;
                }
                VBasicInfo vBasic = policy.VBasicInfo ?? new VBasicInfo();
                // The policy number and expiry stay empty strings unless IsAudit is 1; then they
                // come from VPolicyInfo, with the expiry formatted as yyyy-MM-dd.
                string policyNo = "";
                string expiryTime = "";
                //判断是否已购买，1为已购买
                if (policy.IsAudit == 1)
                {
                    policyNo = policy.VPolicyInfo.PolicyNo;
                    expiryTime = policy.VPolicyInfo.ExpiryTime.ToString("yyyy-MM-dd");
                }
                // IsEdit carries the audit state, and IsExist is 1 for a found policy; when none
                // is found, the default DTO is returned with IsExist left at its default value.
                return new VehiclePolicyEditDto()
                {
                    Brand = vBasic.Brand,
                    IDNumber = vBasic.IDNumber,
                    OwnerAddress = vBasic.OwnerAddress,
                    OwnerName = vBasic.OwnerName,
                    OwnerTel = vBasic.OwnerTel,
                    VINNumber = vBasic.VINNumber,
                    IsEdit = policy.IsAudit,
                    IsExist = 1,
                    Macid = macid,
                    PlateNumber = PlateNumber,
                    PolicyPrice = policy.PolicyPrice,
                    PolicyType = policy.PolicyType.ToString(),
                    PolicyNo = policyNo,
                    ExpiryTime = expiryTime,
                    BatteryNum = vBasic.BatteryNum,
                    MotorNum = vBasic.MotorNum
                };
            }
            else
            {
                return new VehiclePolicyEditDto();
            }
        }
    }
}
