/*
 * Manages which user-sort accounts are authorized on GPS devices by editing each device's
 * AuthorizeList of account ids. Grants and revocations load devices through GpsEquipmentBll,
 * change the list, queue an update on the equipment repository and commit through the repository
 * factory's unit of work. Granting and cancelling also keep FollowBll follow records in step.
 * GetList pages the devices belonging to a login and expands each one into a row per authorized
 * account.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.UserInfo;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    /// <summary>
    /// 授权选项相关业务逻辑实现
    /// </summary>
    public class AuthorizeBll
    {


        /// <summary>
        /// 授权
        /// </summary>
        /// <param name="macids">设备ID</param>
        /// <param name="account">用户账户</param>
        /// <returns></returns>
        public ApiErrDto AddAuthorize(string[] macids, string account)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentRepository = orkService.CreateGpsEquipment();
            var gpsUserSortRepository = orkService.CreateGpsUserSort();

            // The account is matched by username; when none exists nothing is changed and
            // ACCOUNT_NOT_EXIT is returned.
            var sortEntity = gpsUserSortRepository.Query().Where(o => o.username == account).FirstOrDefault();
            if (sortEntity == null) return ApiErrDto.ACCOUNT_NOT_EXIT;// 账号异常

            var gpsEquipmentEntites = new GpsEquipmentBll().LoadOrDefault(macids);
            foreach (var item in gpsEquipmentEntites)
            {
                // Devices already listing the account are skipped, so repeating a grant adds no
                // duplicate ids or follow records.
                if (item.AuthorizeList.Contains(sortEntity.Id)) continue;
                item.AuthorizeList.Add(sortEntity.Id);
                new FollowBll().Set(sortEntity.Id, item.Macid);
                gpsEquipmentRepository.Update(item);//更新该所有的设备
            }

            // All device updates are committed once here; OK needs the commit to report more than
            // zero affected rows, otherwise SYSTEM_BUSY is returned.
            return orkService.GetUnitOfWork().Commit() > 0 ? ApiErrDto.OK : ApiErrDto.SYSTEM_BUSY;
        }

        /// <summary>
        /// 获取授权列表
        /// </summary>
        public GetAuthorizeListDto GetList(Guid loginId, int currentPage, int ppage, string info)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = orkService.CreateGpsUser();
            // Without a search term the page covers every device user whose SortID is the login; a
            // non-empty info narrows it to that exact macid.
            System.Linq.Expressions.Expression<Func<Raldatro.GpsModel.GpsUser, bool>> exp = o => o.SortID == loginId;
            if (!string.IsNullOrEmpty(info))
            {
                exp = o => o.SortID == loginId && o.macid == info;
            }
            int count = 0;
            // count is filled through ref with the total number of matching rows, while ls holds
            // only the requested page, newest blockdate first.
            var ls = gpsUserRepository.Page().Where(exp).OrderByDescending(row => row.blockdate).Size(ppage).GetResult(ref count, currentPage);
            var list = new List<Raldatro.LocationService.Dtos.UserInfo.AuthorizeDto>();
            // Multiplying by 1.0 forces floating division so a partial page rounds up: 21 rows at
            // 10 per page gives 2.1, then 3 pages.
            int totalPage = Convert.ToInt32(Math.Ceiling(count / (ppage * 1.0)));

            Dictionary<string, GpsEquipment> equipmentsDict = new GpsEquipmentBll().LoadOrDefaultDict(ls.Select(c => c.macid).ToArray());
            GpsEquipment gpsEquipmentEntity;
            foreach (var info1 in ls)
            {
                // A device with authorized accounts yields one row per account; a missing device
                // or an empty list falls through to a single placeholder row.
                if (equipmentsDict.TryGetValue(info1.macid, out gpsEquipmentEntity) && gpsEquipmentEntity.AuthorizeList != null && gpsEquipmentEntity.AuthorizeList.Count > 0)
                {
                    foreach (var item in gpsEquipmentEntity.AuthorizeList)
                    {
                        string text = "-";
                        // Each authorized id is looked up separately; if the account is not found,
                        // the row keeps "-" as its label.
                        var sortEntity = new GpsUserSortBll().Load(item);
                        if (sortEntity != null)
                        {
                            text = string.Format("{0}({1})", sortEntity.deptname, sortEntity.username);
                        }
                        list.Add(new AuthorizeDto { Macid = info1.macid, FullName = info1.fullName, AuthorizeAccount = text, AuthorizeId = item.ToString("n") });
                    }
                    continue;
                }
                // Placeholder row for a device with no authorization, labelled "-" and carrying
                // the empty Guid as its id.
                list.Add(new AuthorizeDto { Macid = info1.macid, FullName = info1.fullName, AuthorizeAccount = "-",  AuthorizeId = Guid.Empty.ToString("n") });
            }
            var res = new GetAuthorizeListDto();
            res.total = count;
            res.rows = list;
            res.page = new Page()
            {
                currentPage = currentPage,
                pageSize = ppage,
                totalCount = count,
                totalPageCount = totalPage
            };
            return res;

        }

        /// <summary>
        /// Drops the follow record first and then the authorization; OK is returned
        /// unconditionally, whatever the removal's commit reports.
        /// </summary>
        public ApiErrDto Cancel(string macid, Guid custid)
        {
            new FollowBll().Remove(custid, macid);
            RemoveAuthorize(custid, macid);
            return ApiErrDto.OK;
        }

        /// <summary>
        /// 授权
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="macid"></param>
        public void SetAuthorize(Guid userid, string macid)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentRepository = orkService.CreateGpsEquipment();
            GpsEquipment equipmentEntity = new GpsEquipmentBll().LoadOrDefault(macid);
            // Adding only when absent keeps the id unique in the list, but the update and commit
            // run either way.
            if (!equipmentEntity.AuthorizeList.Contains(userid))
            {
                equipmentEntity.AuthorizeList.Add(userid);
            }
            gpsEquipmentRepository.Update(equipmentEntity);
            orkService.GetUnitOfWork().Commit();
        }


        /// <summary>
        /// 取消授权
        /// </summary>
        /// <param name="userid"></param>
        /// <param name="macid"></param>

        public void RemoveAuthorize(Guid userid, String macid)
        {
            var orkService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsEquipmentRepository = orkService.CreateGpsEquipment();

            GpsEquipment equipmentEntity = new GpsEquipmentBll().LoadOrDefault(macid);
            // Removal is attempted only on a non-null, non-empty list; the device is updated and
            // committed even when nothing was removed.
            if (equipmentEntity.AuthorizeList != null && equipmentEntity.AuthorizeList.Count > 0)
            {
                equipmentEntity.AuthorizeList.Remove(userid);
            }
            gpsEquipmentRepository.Update(equipmentEntity);
            orkService.GetUnitOfWork().Commit();
        }
    }
}
