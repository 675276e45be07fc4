/*
 * Records user login events and reads them back one page at a time. Insert copies a login DTO into
 * a UserLoginLog entity, sorting the login into ENTERPRISE or USER, and commits it. Both methods
 * get the repository factory from the service locator. GetList filters one user's logs to a time
 * window with the newest first, and counts the total only when the first page is asked for. It
 * labels every row with one display name, taken from either the device record or the user-sort
 * record, and shifts each time by a timezone offset.
 */
using Raldatro.Framework.Data;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.User;
using Raldatro.LocationService.Dtos.LoginLogs;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Loginlogs
{
    public class LoginlogsBLL
    {
        public void Insert(LoginlogsDto param)
        {
            var _userService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var repository = _userService.CreateUserLoginLog();
            // The match is case-insensitive against the enum name, so "enterprise" becomes
            // ENTERPRISE, while "user" or any other text becomes USER.
            var _userLoginLog = new UserLoginLog
            {
                AddTime = param.AddTime,
                UserId = param.UserId,
                Ip = param.Ip,
                ClientType = param.ClientType,
                UserType = param.LoginType.ToUpper() == UserTypeEnum.ENTERPRISE.ToString() ? UserTypeEnum.ENTERPRISE : UserTypeEnum.USER
            };
            repository.Insert(_userLoginLog);
            _userService.GetUnitOfWork().Commit();
        }

        public List<LoginLogDto> GetList(Guid userid, DateTime begin, DateTime end, string loginType, double timezone, int pagesize, int page)
        {
            // Stays -1 on every page after the first, so callers must keep the total they got from
            // page 1.
            long count = -1;
            var _userService = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var _UserLoginLogService = _userService.CreateUserLoginLog();
            string username = "";
            // Both bounds are inclusive, and sorting newest first makes later pages go back in
            // time.
            var _logsbll = _UserLoginLogService.Query().Where(o => o.UserId == userid && o.AddTime >= begin && o.AddTime <= end).OrderByDescending(o => o.AddTime);
            if (page == 1)//首页取总数
            {
                count = _logsbll.Count();
            }
            // Page is 1-based: with pagesize 20, page 3 skips 40 rows and takes the next 20.
            page = page - 1;
            var data = _logsbll.Skip(pagesize * page).Take(pagesize).ToList();
            // The comparison is case-sensitive, and any other value looks the name up in the
            // user-sort repository. The lookup runs once because every row belongs to the same
            // user.
            if (loginType == LoginTypeEnum.USER.ToString())
            {
                username= _userService.CreateGpsUser().Load(userid).macid;
            }
            else
            {
                username = _userService.CreateGpsUserSort().Load(userid).username;
            }

            List<LoginLogDto> list = new List<LoginLogDto>();
            foreach (var dat in data)
            {
                // Timezone is hours added to the stored time, so 8 turns 00:30 into 08:30, and
                // fractions such as 5.5 pass through AddHours.
                list.Add(new LoginLogDto
                {
                    AddTime = dat.AddTime.AddHours(timezone),
                    ClientType = dat.ClientType,
                    LoginType = (int)dat.UserType,
                    Ip = dat.Ip,
                    Usernmae = username,
                    Count = count
                });
            }
            return list;
        }
    }
}
