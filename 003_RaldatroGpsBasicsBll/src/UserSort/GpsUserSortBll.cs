/*
 * Reads account records and their cached counters and turns them into deletion checks, display
 * strings and a JavaScript-style text block. Every method fetches the repository factory from the
 * service locator on each call, and the class keeps no fields, so nothing is shared between calls.
 * Counter figures come from an arithmometer for GpsUserSort, keyed by the account id's string
 * form. GetUserSortCount supplies those figures to IsDelete and to every GetDeptnameAndCount
 * overload. Child and baby counts are separate LINQ queries on ParentID and UserId.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;

using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Dtos.UserInfo;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class GpsUserSortBll
    {
        /// <summary>
        /// Checks the blockers in a fixed priority and returns the first one found: devices, then
        /// SIMs, then QR codes, then child accounts, then babies. normal means none of them apply.
        /// For example, an account with 0 devices, 3 SIMs and 2 children returns soleSim, because
        /// the SIM check runs before the child check.
        /// </summary>
        public GpsUserSortDeleteType IsDelete(System.Guid id)
        {
            //设备是否存在
            GpsUserSortCountDto count = GetUserSortCount(id);
            // The child and baby queries run only when all three counters are zero, so their order
            // after the counters matters.
            if (count.totalMacCount > 0) return GpsUserSortDeleteType.passive;
            else if (count.totalSIMCount > 0) return GpsUserSortDeleteType.soleSim;
            else if (count.totalQRCodeCount > 0) return GpsUserSortDeleteType.soleQRCode;
            else if (GetSubsetCount(id) > 0) return GpsUserSortDeleteType.hassub;
            else if (GetBabyCount(id) > 0) return GpsUserSortDeleteType.soleBaby;
            return GpsUserSortDeleteType.normal;

        }

        /// <summary>
        /// 根据一组id 加载账户，以id为键
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public Dictionary<Guid, GpsUserSort> GetDict(System.Guid[] ids)
        {
            // Ids whose load comes back null are skipped, so the dictionary can hold fewer entries
            // than ids. The indexer is used, so a repeated Id overwrites the earlier entry instead
            // of throwing.
            Dictionary<Guid, GpsUserSort> result = new Dictionary<Guid, GpsUserSort>();
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            GpsUserSort[] userSorts = repo.Load(ids);
            foreach (GpsUserSort item in userSorts)
            {
                if (item != null)
                {
                    result[item.Id] = item;
                }
            }
            return result;
        }

        /// <summary>
        /// 获取单级中包含宝贝的账户数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        int GetBabyCount(Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            // Matches on UserId equal to the account id only, so babies of child accounts are not
            // counted.
            return repositoryFactory.CreateBaby().Query().Where(o => o.UserId == id).Count();
        }

        /// <summary>
        /// 帐户管理  账户根据客户端定制Role权限拼成数据List
        /// </summary>
        /// <param name="id"></param>
        /// <param name="deptname"></param>
        /// <param name="Role"></param>
        /// <returns></returns>
        public string GetDeptnameAndCount(Guid id, string deptname, System_Role Role)
        {
            //加载 GpsUserSortInfoBLL
            GpsUserSortCountDto countInfo = new GpsUserSortBll().GetUserSortCount(id);
            //判断 QRManage,SimManage权限
            bool QRManage = Role.OperationAuthority.Contains(OperationAuthorityType.QRCodeGet);
            // The SIM and QR segments are added only when the role's OperationAuthority contains
            // SimGet or QRCodeGet respectively. The device segment is always added.
            bool SimManage = Role.OperationAuthority.Contains(OperationAuthorityType.SimGet);
            StringBuilder str = new StringBuilder();
            str.AppendFormat("{0}[", deptname);
            // sb is the number of trailing characters to cut. The device segment sets it to 1
            // unconditionally, so exactly one character, the last comma, is removed at the end.
            var sb = 0;
            str.AppendFormat("{0}/{1},", countInfo.totalMacCount, countInfo.EquipmentTotalQuantity);
            sb = 1;
            if (SimManage)
            {
                str.AppendFormat("{0}/{1},", countInfo.totalSIMCount, countInfo.SimTotalQuantity);
                sb = 1;
            }
            if (QRManage)
            {
                str.AppendFormat("{0}/{1},", countInfo.totalQRCodeCount, countInfo.QrCodeTotalQuantity);
                sb = 1;
            }
            // Example: deptname "A", devices 3/10, SimManage true with 2/5, QRManage false. This
            // builds "A[3/10,2/5,", the trailing comma is cut, and the result is "A[3/10,2/5]".
            return str.Remove(str.Length - sb, sb).Append("]").ToString();
        }
        /// <summary>
        /// 账户管理 拼组Data data是根据   deptname[totalMacCount/EquipmentTotalQuantity,totalSIMCount/SimTotalQuantity,totalQRCodeCount/QrCodeTotalQuantity]
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public Dictionary<Guid, string> GetDeptnameAndCount(List<GpsUserSort> list)
        {
            // The ids keep the list order, which the index pairing in the loop below depends on.
            Guid[] ids = list.Select(row => row.Id).ToArray();
            //加载 GpsUserSortInfoBLL
            GpsUserSortCountDto[] countInfo = new GpsUserSortBll().GetUserSortCount(ids);
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();
            for (int i = 0; i < list.Count; i++)
            {
                var model = list[i];
                // The count is paired with the account by position. The counter array must
                // therefore follow the id order and be at least as long as the list.
                var item = countInfo[i];
                // Only the device segment is written, for example "A[3/10]". A list holding the
                // same Id twice keeps the last string.
                result[model.Id] = string.Format("{0}[{1}/{2}]", model.deptname, item.totalMacCount, item.EquipmentTotalQuantity);
            }
            return result;
        }

        /// <summary>
        /// This is the per-role format of the single-id overload, applied to a list. The permission
        /// checks are evaluated once, outside the loop.
        /// </summary>
        public Dictionary<Guid, string> GetDeptnameAndCount(List<GpsUserSort> list, System_Role Role)
        {
            Guid[] ids = list.Select(row => row.Id).ToArray();
            //加载 GpsUserSortInfoBLL
            GpsUserSortCountDto[] countInfo = new GpsUserSortBll().GetUserSortCount(ids);
            Dictionary<Guid, string> result = new Dictionary<Guid, string>();

            //判断 QRManage,SimManage权限
            bool QRManage = Role.OperationAuthority.Contains(OperationAuthorityType.QRCodeGet);
            bool SimManage = Role.OperationAuthority.Contains(OperationAuthorityType.SimGet);
            for (int i = 0; i < list.Count; i++)
            {

                var model = list[i];
                var item = countInfo[i];
                // A fresh builder is used for each account so segments never carry over from the
                // previous one.
                StringBuilder str = new StringBuilder();
                str.AppendFormat("{0}[", model.deptname);
                var sb = 0;
                str.AppendFormat("{0}/{1},", item.totalMacCount, item.EquipmentTotalQuantity);
                sb = 1;
                if (SimManage)
                {
                    str.AppendFormat("{0}/{1},", item.totalSIMCount, item.SimTotalQuantity);
                    sb = 1;
                }
                if (QRManage)
                {
                    str.AppendFormat("{0}/{1},", item.totalQRCodeCount, item.QrCodeTotalQuantity);
                    sb = 1;
                }
                // The trailing comma is trimmed per entry, giving, for example, "B[0/4,1/1]" when
                // only SimManage holds.
                result[model.Id] = str.Remove(str.Length - sb, sb).Append("]").ToString();
            }
            return result;
        }

        /// <summary>
        /// 帐户管理里面部门结构 拼凑deptname[totalMacCount/EquipmentTotalQuantity]
        /// </summary>
        /// <param name="id"></param>
        /// <param name="deptname"></param>
        /// <returns></returns>
        public string GetDeptnameAndCount(System.Guid id, string deptname)
        {
            //加载 GpsUserSortInfoBLL
            GpsUserSortCountDto countInfo = new GpsUserSortBll().GetUserSortCount(id);
            // Only the device segment is written; for example, "A" with 3 of 10 devices gives
            // "A[3/10]".
            return string.Format("{0}[{1}/{2}]", deptname, countInfo.totalMacCount, countInfo.EquipmentTotalQuantity);
        }

        /// <summary>
        /// 从arithmometer 得到用户包含账户金额数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsUserSortCountDto GetUserSortCount(System.Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var arithmometer = repositoryFactory.CreateArithmometer<Raldatro.GpsModel.GpsUserSort>();
            // The whole count object is read under the id's string key in a single call.
            return arithmometer.Get<GpsUserSortCountDto>(id.ToString());
        }

        /// <summary>
        /// 从arithmometer 得到一组用户ID 的账户，金额，数量
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public GpsUserSortCountDto[] GetUserSortCount(System.Guid[] ids)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var arithmometer = repositoryFactory.CreateArithmometer<Raldatro.GpsModel.GpsUserSort>();
            // The arithmometer takes string keys, so each Guid is converted in place and keeps its
            // index.
            string[] ids_str = new string[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                ids_str[i] = ids[i].ToString();
            }
            return arithmometer.Get<GpsUserSortCountDto>(ids_str);
        }

        /// <summary>
        /// 根据id获取用户 当日售出总数
        /// </summary>
        /// <param name="id">用户id</param>
        /// <param name="time">要统计的时间</param>
        /// <returns></returns>
        public long GetActivationCount(System.Guid id, DateTime time)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var arithmometer = repositoryFactory.CreateArithmometer<Raldatro.GpsModel.GpsUserSort>();
            // Reads the per-day field "ActivationCount:" followed by eight digits (year, month,
            // day) taken from time as passed, with no time-zone conversion.
            return arithmometer.Get(id.ToString(), string.Format("ActivationCount:{0}", time.ToString("yyyyMMdd")));
        }
        /// <summary>
        /// 根据id获取用户总售出数量
        /// </summary>
        /// <param name="id">用户id</param>
        /// <returns></returns>
        public long GetActivationCount(System.Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var arithmometer = repositoryFactory.CreateArithmometer<Raldatro.GpsModel.GpsUserSort>();
            // Reads the running total field under the same id key that the per-day reader uses.
            return arithmometer.Get(id.ToString(), "TotalActivationCount");
        }

        /// <summary>
        /// 移除缓存里的账户位数计数器
        /// </summary>
        /// <param name="id"></param>
        public void RemoveeArithmomete(System.Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var arithmometer = repositoryFactory.CreateArithmometer<Raldatro.GpsModel.GpsUserSort>();
            // Removes the arithmometer entry under the same id string key that the readers above
            // use.
            arithmometer.Remove(id.ToString());
        }

        /// <summary>
        /// 根据id 返回账户信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GpsUserSort Load(System.Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            return repo.Load(id);
        }

        /// <summary>
        /// 得到账户下级列表
        /// </summary>
        /// <param name="id">账户ID</param>
        /// <returns></returns>
        public List<GpsUserSort> GetSubset(System.Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            // The filter is ParentID equality, so only direct children are returned, not deeper
            // descendants.
            return repo.Query().Where(row => row.ParentID == id).ToList();
        }
        /// <summary>
        /// 得到下级账户数量
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public int GetSubsetCount(System.Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            // IsDelete uses this count to detect child accounts that block deletion.
            return repo.Query().Where(row => row.ParentID == id).Count();
        }
        /// <summary>
        /// gpsusersort  getById
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string getGpsusersortDate(System.Guid id)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repo = repositoryFactory.CreateGpsUserSort();
            Raldatro.GpsModel.GpsUserSort gpsusersortInfo = repo.Load(id);//加载客户账户信息
            // Keys are unquoted, so this is a JavaScript object literal rather than strict JSON;
            // text fields pass through JavaScriptStringEncode. name and company both come from
            // deptname, loginName and artificial_person from username, and the three phone fields
            // from tel. permission comes from deepth, grade from grade, status from alarmSwitch
            // and alarmSound from alarmSound. state, area, credit_grade and balance are fixed at
            // "0", and helpTel is empty. If Load returns null, the first property access throws
            // NullReferenceException.
            return "{success:true,data:{id:\"" + gpsusersortInfo.Id.ToString() + "\",name:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.deptname) + "\",phone:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.tel) + "\",addr:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.addr) + "\",contact:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.contact) + "\",loginName:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.username) + "\",company:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.deptname) + "\",state:\"0\",area:\"0\",permission:\"" + gpsusersortInfo.deepth.ToString() + "\",grade:\"" + gpsusersortInfo.grade.ToString() + "\",artificial_person:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.username) + "\",office_tel:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.tel) + "\",office_phone:\"" + System.Web.HttpUtility.JavaScriptStringEncode(gpsusersortInfo.tel) + "\",credit_grade:\"0\",status:\"" + gpsusersortInfo.alarmSwitch.ToString() + "\",balance:\"0\",helpTel:\"\",alarmSound:\"" + gpsusersortInfo.alarmSound.ToString() + "\"}}";
        }
    }
}
