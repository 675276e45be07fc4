/*
 * Finds the account that governs a device or a user name and returns its id, together with the
 * part of its ancestor path that starts at the logged-in account. When vco is "gps", the device's
 * own sort account is used; any other vco looks up the user name and uses that account's parent.
 * Every failed lookup returns the DTO untouched, so IsExist keeps its default and only a full
 * success sets it to 1.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.DriveringDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Drivering
{
    public class GetParentAndPathBll
    {
        /// <summary>
        /// API与锁车相关
        /// 根据gps_user表查询返回用户的登录账户、父ID和ParentPath用于锁车校验。
        /// </summary>
        /// <param name="loginId"></param>
        /// <param name="searchInput"></param>
        /// <returns></returns>
        public GetParentAndPathDto GetData(Guid loginId, string searchInput, string vco)
        {
            var gpsUser = new GetParentAndPathDto();
            // A null or empty search value returns before any query runs.
            if (string.IsNullOrEmpty(searchInput)) return gpsUser;//若账户或车机号为空， 则默认返回gpsUser内容为空

            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();

            //根据 车机号或账户 去GPS_User表查询出父ID 和 父对象Path ， 用于登录人 锁车权限判断
            GpsUserSort aggregationsUserSort;
            if (vco == "gps")
            {
                var userRepo = factory.CreateGpsUser();
                var userInfo = userRepo.Query().Where(o => o.macid == searchInput).FirstOrDefault();

                if (userInfo == null)
                    return gpsUser;

                var userSortBll = new GpsUserSortBll();
                var userSort = userSortBll.Load(userInfo.SortID);

                if (userSort == null)
                    return gpsUser;

                aggregationsUserSort = userSort;

            }
            else
            {
                var userSortRepo = factory.CreateGpsUserSort();
                var Sortinfo = userSortRepo.Query().Where(o => o.username == searchInput).FirstOrDefault();
                if (Sortinfo == null)
                    return gpsUser;
                var userSortBll = new GpsUserSortBll();
                var parentSort = userSortBll.Load(Sortinfo.ParentID);

                if (parentSort == null)
                    return gpsUser;

                aggregationsUserSort = parentSort;
            }


            List<Guid> parentPath = new List<Guid>();

            bool isContain = false;
            // Entries before the first match of loginId are skipped, and every entry from that
            // match to the end is kept. For path A, B, C, D with loginId B, the result is B, C, D;
            // if loginId is absent, the list stays empty.
            foreach (var item in aggregationsUserSort.ParentPath)
            {
                if (item == loginId)
                {
                    isContain = true;
                }
                if (isContain)
                {
                    parentPath.Add(item);
                }
            }

            // ParentId holds the id of the resolved account, which for user-name searches is the
            // parent of the named account.
            gpsUser.ParentId = aggregationsUserSort.Id;
            gpsUser.ParentPath = parentPath;
            gpsUser.IsExist = 1;
            return gpsUser;
        }
    }
}
