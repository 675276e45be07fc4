/*
 * Logs a user into the app as either a department account or a single device account and returns
 * the outcome as a JSON string. Department credentials are checked first. If none match, device
 * credentials by macid or plate number are tried, and a failure returns a bare message key instead
 * of JSON. A department login may refresh the stored push id and picks one of its devices, or the
 * one matching macid; when a device is found, its equipment and status records fill the device
 * part of the response, and configured links and prompts complete it.
 */
using System;
using System.Linq;

using Raldatro;
using Raldatro.Framework.Infrastructure;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsBasicsBll.Status;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Dtos.AppBlue;

using Raldatro.XMLSystem;

namespace Raldatro.GpsBasicsBll.AppBlue
{
    /// <summary>
    /// 用户登录Bll
    /// </summary>
    public class UserLoginBll
    {
        /// <summary>
        /// 用户登录
        /// </summary>
        /// <param name="uid"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public string UserLogin(string uid, string pwd, string macid, string pushid)
        {
            IRepositoryFactory dbFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            IRepository<GpsUserSort, Guid> ReposUserSort = dbFactory.CreateGpsUserSort();
            IRepository<GpsUser, Guid> ReposUsers = dbFactory.CreateGpsUser();

            UserLoginDto login = new UserLoginDto();
            Guid userid;

            string usertype = "";//0客户1部门
            GpsUser users = null;

            var list = (from o in ReposUserSort.Query()
                        where o.username == uid && o.password == pwd
                        select o);

            // No department account matches, so the same uid and pwd are tried as a device login,
            // where uid may be either the macid or the plate number.
            if (list.Count() < 1)
            {
                var userlist = ReposUsers.Query().Where(o => (o.macid == uid || o.platenumber == uid) && o.pass == pwd);

                //验证账号密码
                if (userlist.Count() < 1)
                {
                    // Failure returns a message key string, not the JSON that a successful login
                    // returns.
                    return "userMessage2";
                }

                users = userlist.First();

                usertype = "0";
            }
            else
            {
                UserDto user = new UserDto();


                GpsUserSort item = list.FirstOrDefault();

                //第二次登陆时，更新pushid
                if (pushid != "")
                {
                    item.pushid = pushid;
                    ReposUserSort.Update(item);
                    dbFactory.GetUnitOfWork().Commit();
                }

                userid = item.Id;
                user.id = item.Id.ToString();
                user.ParentID = item.ParentID.ToString();
                user.deptname = item.deptname;
                user.tel = item.tel;
                user.contact = string.IsNullOrEmpty(item.contact) ? "" : item.contact;
                user.totalMacCount = "0";
                user.addr = string.IsNullOrEmpty(item.addr) ? "" : item.addr;
                user.trade = "";
                user.msn = "";
                user.password = item.password;

                usertype = "1";


                var listUsers = ReposUsers.Query().Where(o => o.SortID == userid);

                // A non-empty macid narrows the department's devices to that one; otherwise the
                // first device of the department is used, and a department with no devices gets no
                // device section.
                if (macid != "")
                {
                    listUsers = ReposUsers.Query().Where(o => o.SortID == userid && o.macid == macid);
                }

                if (listUsers.Count() > 0)
                {
                    users = listUsers.First();
                }

                login.data.user = user;
            }

            if (users != null)
            {
                DeviceDto Device = new DeviceDto();

                GpsStatusBll statusbll = new GpsStatusBll();
                GpsEquipmentBll Equipmentbll = new GpsEquipmentBll();

                GpsEquipment GpsEquipment = Equipmentbll.LoadOrDefault(users.macid);
                GpsStatus status = statusbll.LoadOrDefault(users.macid);

                //Status

                int OFF_LINE_TIME = Int32.Parse(XMLAPI.confings("OFF_LINE_TIME"));
                // Minutes since the status was last updated, measured against UtcNow; when UpdTime
                // has no value the result is a tick count rather than minutes.
                long offlineTime = status.UpdTime.HasValue?(DateTime.UtcNow.Ticks - status.UpdTime.Value.Ticks) / TimeSpan.TicksPerMinute:DateTime.Now.AddDays(-10).Ticks;
              
                Device.id = users.Id.ToString();
                Device.macid = users.macid;
                Device.pass = users.pass;
                Device.platenumber = users.platenumber;
                Device.SortID = users.SortID.ToString();
                Device.linkname = string.IsNullOrEmpty(users.linkname) ? "" : users.linkname;
                Device.linktel = users.linktel;
                Device.sim = users.sim;
                Device.objico = users.objico;
                Device.blockdate = users.blockdate.ToString();
                // The flag is "true" when the elapsed value is at most the configured
                // OFF_LINE_TIME, and "false" otherwise.
                Device.offline = offlineTime <= OFF_LINE_TIME ? "true" : "false";
                Device.fullName = users.fullName;
                Device.health = "5";
                Device.habits = "5";
                // gpsOnOff equal to 1 maps to "true", and any other value maps to "false".
                Device.gpsOnOff = GpsEquipment.gpsOnOff == 1 ? "true" : "false";
                login.data.device = Device;
             
            }

            login.data.usertype = usertype;
            login.data.addrUrl = "http://poi.geo-service.example/poi?lat=%s&amp;lon=%s&amp;map=%s";
            login.data.illegaUrl = XMLAPI.confings("illegaUrl");
            login.data.msg = XMLAPI.confings("Prompt");
            // These success fields are set on every path that reaches here, including a department
            // login that found no device.
            login.err = "0";
            login.info = "登录成功";
            login.success = "true";
            return login.ToJson();
        }

    }
}
