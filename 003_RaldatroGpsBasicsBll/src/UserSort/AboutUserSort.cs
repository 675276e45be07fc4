/*
 * Manages customer groups (GpsUserSort rows arranged in a parent/child tree through ParentID,
 * ParentPath and deepth), logs users and devices in, registers new groups, and moves devices
 * between groups. Each public method gets the repository factory from the service locator, changes
 * entities through repositories, and saves them with a single unit-of-work Commit. Once a change
 * is saved, the private EventNotice overloads publish an event on the shared EventBus. Registere
 * and RegistereFY create a group and then call MoveDevice to put the activating device into it.
 * Login sessions are stored through the token manager, and the method returns the session's mds
 * value.
 */
using Raldatro.Framework.Data;
using Raldatro.Framework.FileStore;
using Raldatro.Framework.Log;
using Raldatro.Framework.ToolKit.Event;
using Raldatro.Framework.Util;
using Raldatro.GpsBasicsBll.Account;
using Raldatro.GpsBasicsBll.Events.Datas.UserSorts;
using Raldatro.GpsBasicsBll.Events.Datas.Users;
using Raldatro.GpsBasicsBll.RedisPipelineServices;
using Raldatro.GpsBasicsBll.UserInfo;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.LoginDtos;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.LocationService.Dtos.UserSort;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Hosting;

namespace Raldatro.GpsBasicsBll.UserSort
{
    public class AboutUserSort
    {
        /// <summary>
        /// Site name of the hosting application, read once for the whole process. It is only used
        /// in the key of the domain-usage counter in loginService.
        /// </summary>
        private static string AppName { get; set; }

        /// <summary>
        /// If SiteName cannot be read, for example when no hosting environment is present, AppName
        /// becomes an empty string and the exception is logged, so the type still loads.
        /// </summary>
        static AboutUserSort()
        {
            try
            {
                AppName = HostingEnvironment.SiteName;
            }
            catch (Exception ex)
            {
                AppName = "";
                Logger.Info("系统日志", ex);
            }
        }

        /// <summary>
        /// Edits the group custid on behalf of the logged-in group id, and returns Commit's count,
        /// or 0 when the grade change is refused. Contact, phone and address are always updated.
        /// Name, alarm switch and grade are only written in one of the two branches below. Both
        /// groups are loaded without null checks.
        /// </summary>
        public int ModifyEnterpriseInfo(Guid id, Guid custid, int alarmSwitch, string loginName, string contact, string tel, string addr, string name, string grade)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();

            var loginUserSort = gpsUserSortRepository.Load(id);
            var userSort = gpsUserSortRepository.Load(custid);

            // Role of the acting group, found by matching its grade to a role's Usertype. The
            // role's UserTypeList holds the grades this group may assign.
            System_Role loginUserInfo = repositoryFactory.CreateSystem_Role().Query().FirstOrDefault(o => o.Usertype == loginUserSort.grade);

            int fg;
            // If grade does not parse as an integer, fg falls back to the current grade and fgc
            // becomes true. For example, grade "abc" on a group of grade 5 gives fg = 5, and the
            // permission check is skipped.
            if (!int.TryParse(grade, out fg)) fg = userSort.grade;
            bool fgc = userSort.grade == fg;
            // A grade change is refused only when the new grade is missing from the role's allowed
            // list. Example: current grade 5, grade "7", and a list without 7 returns 0 before
            // anything is modified.
            if (!loginUserInfo.UserTypeList.Contains(fg) && !fgc) return 0;
            userSort.tel = tel;
            userSort.contact = contact;
            userSort.addr = addr;
            // Keeps the grade from before the edit, so the event can report the source and target
            // grades.
            int fgclvl = userSort.grade;
            // Only acting groups at depth 1 or 2 may also rename the login username. Other callers
            // can change name, alarm and grade only when name is non-empty. When neither branch
            // runs, grade, name and alarm keep their old values.
            if (!string.IsNullOrEmpty(loginName) && (loginUserSort.deepth == 1 || loginUserSort.deepth == 2))
            {
                userSort.username = loginName;
                userSort.deptname = name;
                // The alarm is on only when alarmSwitch is exactly 1. Values such as 0, 2 or -1
                // all give false.
                userSort.alarmSwitch = alarmSwitch > 0 ? alarmSwitch == 1 ? true : false : false;
                userSort.grade = fg;
            }
            else if (!string.IsNullOrEmpty(name))
            {
                userSort.deptname = name;
                userSort.alarmSwitch = alarmSwitch > 0 ? alarmSwitch == 1 ? true : false : false;
                userSort.grade = fg;
            }
            gpsUserSortRepository.Update(userSort);
            var rt = repositoryFactory.GetUnitOfWork().Commit();
            // The grade-change event is published whenever the parsed grade differs from the old
            // one, whatever Commit returned.
            if (!fgc)
            {
                EventNotice(new ModifyUserSortType() { UserSortId = userSort.Id, SourceType = fgclvl, TargetType = fg });
            }
            return rt;
        }

        private void EventNotice(ModifyUserSortType modifyUserSortType)
        {
            EventBus.Instance.Publish(modifyUserSortType);
        }

        /// <summary>
        /// Creates a child group under data.schoolId and returns an anonymous result. errorCode is
        /// -1 when the login name is already taken, -2 when the parent's role may not assign
        /// data.grade, 1 on success, and 0 when Commit saved nothing or an exception occurred.
        /// </summary>
        public object RegisterCustomerInfo(Guid id, RegisterCustomerDto data)
        {
            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
                var user = gpsUserSortRepository.Query().FirstOrDefault(row => row.username == data.loginName);
                if (user != null)
                    return new { custId = Guid.Empty, errorCode = -1, success = false };

                var userSort = gpsUserSortRepository.Load(data.schoolId);

                var userInfo = new System_RoleBll().LoadByUserType(userSort.grade);

                if (!userInfo.UserTypeList.Contains(data.grade))
                    return new { custId = Guid.Empty, errorCode = -2, success = false };

                var newGpsUserSort = new GpsUserSort();
                newGpsUserSort.Id = Guid.NewGuid();
                newGpsUserSort.addr = data.addr;
                newGpsUserSort.ParentID = userSort.Id;
                // The child's ancestor path is the parent's path followed by the parent itself.
                // For a parent B with path [A], the child gets [A, B] and the parent's depth plus
                // one.
                newGpsUserSort.ParentPath.AddRange(userSort.ParentPath);
                newGpsUserSort.ParentPath.Add(userSort.Id);
                newGpsUserSort.password = data.pwd;
                newGpsUserSort.contact = data.contact;
                newGpsUserSort.grade = data.grade;
                newGpsUserSort.tel = data.phohe;
                newGpsUserSort.deptname = data.name;
                newGpsUserSort.deepth = userSort.deepth + 1;
                newGpsUserSort.username = data.loginName;
                gpsUserSortRepository.Insert(newGpsUserSort);
                var cout = repositoryFactory.GetUnitOfWork().Commit();
                if (cout > 0)
                {
                    // Subscribers are told about the new group only after it was saved.
                    EventNotice(new AddGpsUserSortEvent()
                    {
                        AddId = newGpsUserSort.Id,
                        TargetId = userSort.Id,
                    });
                    return new { custId = newGpsUserSort.Id, errorCode = 1, success = true };
                }
                return new { custId = Guid.Empty, errorCode = 0, success = false };
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return new { custId = Guid.Empty, errorCode = 0, success = false };
            }
        }

        private void EventNotice(AddGpsUserSortEvent addGpsUserSortEvent)
        {
            EventBus.Instance.Publish(addGpsUserSortEvent);
        }

        private string GetUrl()
        {
            var requess = HttpContext.Current.Request;
            var Scheme = !string.IsNullOrEmpty(requess.Headers["X-Forwarded-Proto"]) ? requess.Headers["X-Forwarded-Proto"] : requess.Url.Scheme;
            string requrl = Scheme + "://" + requess.Headers["Host"] + "/";
            return requrl;
        }

        /// <summary>
        /// Entry point for logins: it routes by LoginType to EnterpriseLogin or UserLogin and turns
        /// any exception into a failed result with errorCode 404.
        /// </summary>
        public LoginResultDto loginService(LogingParam param)
        {
            string reqUrl;
            try
            {
                reqUrl = GetUrl();
                // Counts logins per site name and per client-supplied loginUrl in a hash, through
                // the pipeline service. The count runs before loginUrl is overwritten, so it
                // records what the client sent.
                RedisPipelineService.Instance.QueueCommand("Raldatro.System.QueueLog", client =>
                {
                    client.IncrementValueInHash("目前在使用的域名", "[" + AppName + "]=>[" + param.loginUrl + "]", 1);
                });
                // The session receives the server-derived URL instead of the client's value. If
                // anything in this block throws, for example with no current HTTP context, the
                // error is ignored and loginUrl stays as sent.
                param.loginUrl = reqUrl;
            }
            catch { }

            try
            {
                // Matching is case-insensitive through ToUpper, so "enterprise" and "Enterprise"
                // both work. A null LoginType throws, and the catch below handles it.
                if (param.LoginType.ToUpper() == "ENTERPRISE") return EnterpriseLogin(param);
                if (param.LoginType.ToUpper() == "USER") return UserLogin(param);
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -1,
                    msg = "LoginType 不存在！"
                };
            }
            catch (Exception oopsEx)
            {
                Raldatro.Framework.Log.Logger.Error("登陆验证", oopsEx);
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -1,
                    msg = oopsEx.Message
                };
            }
        }

        /// <summary>
        /// Logs in a group account by username. Every failure carries the same message, and only
        /// grade tells them apart: -1000 for an unknown user, -2000 for a wrong password, -3000
        /// when the session could not be stored.
        /// </summary>
        private LoginResultDto EnterpriseLogin(LogingParam param)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            var user = gpsUserSortRepository.Query().FirstOrDefault(row => row.username == param.LoginName);
            string pass = string.Empty;
            if (user == null)
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -1000,
                    msg = "用户名或密码错误"
                };
            // With ISMD5 set, the client sends an MD5 hash, so the stored password is hashed here
            // and the two hashes are compared.
            if (param.ISMD5)
            {
                pass = new Md5Helper().ComputeHash(user.password);
            }
            else
            {
                pass = user.password;
            }

            if (param.LoginPassword != pass)
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -2000,
                    msg = "用户名或密码错误"
                };

            var system_UserBll = new System_RoleBll();

            // The session's role comes from the account's grade. A grade with no matching role is
            // not checked here.
            var system_User = system_UserBll.LoadByUserType(user.grade);

            var logingSession = new LogingSession()
            {
                apply = param.apply,
                grade = system_User.Usertype,
                Role = system_User,
                id = user.Id,
                language = param.language,
                LoginType = LoginTypeEnum.ENTERPRISE,
                loginUrl = param.loginUrl,
                login_ip = param.login_ip,
                mds = null,
                timeZone = param.timeZone
            };

            // App logins record the push id, language and time zone both in the group's config
            // (created if missing) and on the group itself. They are committed before the session
            // is stored, so they stay saved even if the token insert fails.
            if (param.apply.ToUpper() == "APP")
            {
                var userSortConfig = new GpsUserSortConfigBll().LoadOrAdd(user.Id);
                var configrepository = repositoryFactory.CreateGpsUserSortConfig();
                userSortConfig.LoginAppLang = param.language;
                userSortConfig.pushid = param.pushid;
                userSortConfig.AppTimeZone = param.timeZone;
                configrepository.Update(userSortConfig);
                user.LoginAppLang = param.language;
                user.pushid = param.pushid;
                gpsUserSortRepository.Update(user);
                repositoryFactory.GetUnitOfWork().Commit();
            }

            if (!Raldatro.Authe.TokenManags.Insert(logingSession))
            {
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -3000,
                    msg = "用户名或密码错误"
                };
            }
            // logingSession.mds starts as null, so any value returned here was set by
            // TokenManags.Insert.
            return new LoginResultDto()
            {
                success = "true",
                id = user.Id,
                mds = logingSession.mds,
                LoginType = param.LoginType,
                errorCode = 200,
                grade = user.grade,
                msg = "登录成功"
            };
        }

        /// <summary>
        /// Logs in a single device account. The login name is tried as the device macid first, then
        /// as a plate number. SingleOrDefault throws when several devices share the plate number,
        /// and loginService reports that as a 404 failure.
        /// </summary>
        private LoginResultDto UserLogin(LogingParam param)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserRepository = repositoryFactory.CreateGpsUser();
            string pass = string.Empty;
            var user = gpsUserRepository.Query().FirstOrDefault(row => row.macid == param.LoginName);
            if (user == null)
            {
                user = gpsUserRepository.Query().SingleOrDefault(row => row.platenumber == param.LoginName);
            }

            if (user == null)
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -1000,
                    msg = "用户名或密码错误"
                };

            if (param.ISMD5)
            {
                pass = new Md5Helper().ComputeHash(user.pass);
            }
            else
            {
                pass = user.pass;
            }
            // The lambda builds the debug text only if the logger evaluates it.
            Raldatro.Framework.Log.Logger.Debug(() => string.Format("IMEI登录:{0},\\r\\n param:{1}", user.macid, param.LoginName), true);
            if (param.LoginPassword != pass)
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -1,
                    msg = "用户名或密码错误"
                };
            var system_UserBll = new System_RoleBll();

            // Device logins always use the role for user type 10 and session grade 10, yet the
            // result below reports grade 9.
            var system_User = system_UserBll.LoadByUserType(10);

            var logingSession = new LogingSession()
            {
                apply = param.apply,
                grade = 10,
                id = user.Id,
                Role = system_User,
                language = param.language,
                LoginType = LoginTypeEnum.USER,
                loginUrl = param.loginUrl,
                login_ip = param.login_ip,
                mds = null,
                timeZone = param.timeZone
            };

            // For app logins the push id, language and time zone are stored on the equipment
            // record with the same macid, and committed before the session is created.
            if (param.apply.ToUpper() == "APP")
            {
                var configrepository = repositoryFactory.CreateGpsEquipment();
                var device = configrepository.Load(user.macid);
                device.PushId = param.pushid;
                device.LoginAppLang = param.language;
                device.AppTimeZone = param.timeZone;
                configrepository.Update(device);
                repositoryFactory.GetUnitOfWork().Commit();
            }

            if (!Raldatro.Authe.TokenManags.Insert(logingSession))
            {
                return new LoginResultDto()
                {
                    success = "false",
                    id = Guid.Empty,
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 500,
                    grade = -1,
                    msg = string.Format("mds 插入不成功！")
                }; ;
            }
            return new LoginResultDto()
            {
                success = "true",
                id = user.Id,
                mds = logingSession.mds,
                LoginType = param.LoginType,
                errorCode = 200,
                grade = 9,
                msg = "登录成功"
            };
        }

        /// <summary>
        /// Self-registration that activates a device: it creates a grade-8 group under the device's
        /// current group and then moves the device into that group. The result of MoveDevice
        /// becomes the return value. If the move fails, the new group remains saved.
        /// </summary>
        public ErrMessgeDto Registere(RegistereReqDto reqData)
        {
            // The password strength rule applies only when the StrongPassword setting is exactly
            // "Open".
            if (XMLAPI.confings("StrongPassword") == "Open" && !reqData.password.MathPwd()) return ErrMessgeDto.密码强度不足;

            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();

                var device = new GpsUserBll().LoadByMacid(reqData.macid);

                if (device == null) return ErrMessgeDto.设备不存在;

                // A non-empty oldParentID means the device was already moved out of its first
                // group, so each device can activate only one registration.
                if (device.oldParentID != null && device.oldParentID != Guid.Empty) return ErrMessgeDto.设备已被激活;

                var gpsUserSort = gpsUserSortRepository.Query().SingleOrDefault(row => row.username == reqData.username);

                if (gpsUserSort != null) return ErrMessgeDto.用户名已存在;

                var oldUserSort = gpsUserSortRepository.Load(device.SortID);

                if (oldUserSort == null) return ErrMessgeDto.分组不存在;


                var newUserSort = new GpsUserSort();

                var datamapper = new DataMapper(false);

                // Request fields are copied onto the new group by DataMapper. The tree position
                // and grade are then set explicitly and override any copied values.
                datamapper.Copy(reqData, newUserSort);

                newUserSort.grade = 8;

                newUserSort.ParentID = oldUserSort.Id;

                newUserSort.ParentPath.AddRange(oldUserSort.ParentPath);

                newUserSort.ParentPath.Add(oldUserSort.Id);

                // The new group is created with ParentNode set to false.
                newUserSort.ParentNode = false;

                gpsUserSortRepository.Insert(newUserSort);

                var cout = repositoryFactory.GetUnitOfWork().Commit();

                if (cout > 0)
                {
                    EventNotice(new AddGpsUserSortEvent()
                    {
                        AddId = newUserSort.Id,
                        TargetId = oldUserSort.Id
                    });
                    return MoveDevice(new MoveDeviceDto()
                    {
                        sortid = newUserSort.Id,
                        macid = reqData.macid,
                        platenumber = reqData.platenumber
                    });
                }

                return ErrMessgeDto.异常;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return ErrMessgeDto.异常;
            }
        }


        /// <summary>
        /// Same flow as Registere, but it also returns the new group's id. sortId stays Guid.Empty
        /// on every failure before the commit, and is set as soon as the commit succeeds, even if
        /// the following MoveDevice then fails.
        /// </summary>
        public ErrMessgeDto RegistereFY(RegistereReqDto reqData, out Guid sortId)
        {
            sortId = Guid.Empty;
            if (XMLAPI.confings("StrongPassword") == "Open" && !reqData.password.MathPwd()) return ErrMessgeDto.密码强度不足;

            try
            {
                var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();

                var device = new GpsUserBll().LoadByMacid(reqData.macid);

                if (device == null) return ErrMessgeDto.设备不存在;

                if (device.oldParentID != null && device.oldParentID != Guid.Empty) return ErrMessgeDto.设备已被激活;

                var gpsUserSort = gpsUserSortRepository.Query().SingleOrDefault(row => row.username == reqData.username);

                if (gpsUserSort != null) return ErrMessgeDto.用户名已存在;

                var oldUserSort = gpsUserSortRepository.Load(device.SortID);

                if (oldUserSort == null) return ErrMessgeDto.分组不存在;


                var newUserSort = new GpsUserSort();

                var datamapper = new DataMapper(false);

                datamapper.Copy(reqData, newUserSort);

                newUserSort.grade = 8;

                newUserSort.ParentID = oldUserSort.Id;

                newUserSort.ParentPath.AddRange(oldUserSort.ParentPath);

                newUserSort.ParentPath.Add(oldUserSort.Id);

                newUserSort.ParentNode = false;

                gpsUserSortRepository.Insert(newUserSort);

                var cout = repositoryFactory.GetUnitOfWork().Commit();

                if (cout > 0)
                {
                    sortId = newUserSort.Id;
                    EventNotice(new AddGpsUserSortEvent()
                    {
                        AddId = newUserSort.Id,
                        TargetId = oldUserSort.Id
                    });
                    return MoveDevice(new MoveDeviceDto()
                    {
                        sortid = newUserSort.Id,
                        macid = reqData.macid,
                        platenumber = reqData.platenumber
                    });
                }

                return ErrMessgeDto.异常;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return ErrMessgeDto.异常;
            }
        }


        /// <summary>
        /// Resets a device's activation data. Its AddTime and the equipment record's
        /// FirstTimeOnLine are both set to the Unix epoch (1970-01-01 UTC), and ViewFlag is
        /// cleared. Both updates are saved in one Commit.
        /// </summary>
        public void ClearActivationTime(MoveDeviceDto deviceDto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var deviceRepository = repositoryFactory.CreateGpsUser();
            var gpsUserBll = new GpsUserBll();
            var device = gpsUserBll.LoadByMacid(deviceDto.macid);
            device.AddTime = DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc);
            deviceRepository.Update(device);

            var deviceStastic = repositoryFactory.CreateGpsEquipment();
            var entity = deviceStastic.Load(deviceDto.macid);
            entity.ViewFlag = false;
            entity.FirstTimeOnLine = DateTime.SpecifyKind(new DateTime(1970, 1, 1), DateTimeKind.Utc);
            deviceStastic.Update(entity);

            repositoryFactory.GetUnitOfWork().Commit();
        }

        /// <summary>
        /// Moves a device into group sortid once. The checks run in this order: the device exists,
        /// the target differs from the current group, the device has not been moved before, and
        /// both groups exist.
        /// </summary>
        public ErrMessgeDto MoveDevice(MoveDeviceDto deviceDto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var deviceRepository = repositoryFactory.CreateGpsUser();
            var gpsUserBll = new GpsUserBll();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            try
            {
                var device = gpsUserBll.LoadByMacid(deviceDto.macid);

                if (device == null)
                    return ErrMessgeDto.设备不存在;

                if (deviceDto.sortid == device.SortID)
                {
                    return ErrMessgeDto.异常;
                }

                if (device.oldParentID != null && device.oldParentID != Guid.Empty)
                    return ErrMessgeDto.设备已被激活;

                var oldSort = gpsUserSortRepository.Load(device.SortID);

                if (oldSort == null)
                    return ErrMessgeDto.分组不存在;

                var newSort = gpsUserSortRepository.Load(deviceDto.sortid);

                if (newSort == null)
                    return ErrMessgeDto.分组不存在;

                if (device.SortID == newSort.Id) return ErrMessgeDto.分组相同;
                var oldsort = device.SortID;
                // Recording the previous group in oldParentID marks the device as activated. Later
                // calls to this method, Registere or RegistereFY for the same device then stop at
                // the activated check.
                device.oldParentID = device.SortID;

                device.SortID = newSort.Id;

                // Plate number and full name are overwritten only when the request provides
                // non-empty values.
                if (!string.IsNullOrEmpty(deviceDto.platenumber)) device.platenumber = deviceDto.platenumber;
                if (!string.IsNullOrEmpty(deviceDto.fullName)) device.fullName = deviceDto.fullName;
                deviceRepository.Update(device);
                var cout = repositoryFactory.GetUnitOfWork().Commit();

                // The move event is published after Commit whatever count it returned, while the
                // return value still reflects the count.
                EventNotice(newSort.Id, new MoveDeviceItem()
                {
                    MacId = device.macid,
                    SourceId = oldsort,
                    BlockTime = device.blockdate,
                    OutTime = device.out_time
                });

                return cout > 0 ? ErrMessgeDto.成功 : ErrMessgeDto.异常;
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return ErrMessgeDto.异常;
            }
        }

        /// <summary>
        /// Looser move that skips the activated check, so a device can be moved again and again. It
        /// still sets oldParentID, so afterwards MoveDevice and the registration methods refuse
        /// this device. A missing group yields 客户不存在 here instead of 分组不存在.
        /// </summary>
        public ErrMessgeDto MoveDeviceSimple(MoveDeviceDtoSimple deviceDto)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var deviceRepository = repositoryFactory.CreateGpsUser();

            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            try
            {
                // The device is queried directly by macid instead of going through GpsUserBll.
                var device = deviceRepository.Query().FirstOrDefault(o => o.macid == deviceDto.macid);

                if (device == null)
                    return ErrMessgeDto.设备不存在;

                var oldSort = gpsUserSortRepository.Load(device.SortID);

                if (oldSort == null)
                    return ErrMessgeDto.客户不存在;

                var newSort = gpsUserSortRepository.Load(deviceDto.sortid);

                if (newSort == null)
                    return ErrMessgeDto.客户不存在;

                if (device.SortID == newSort.Id) return ErrMessgeDto.分组相同;


                var oldsort = device.SortID;

                device.SortID = newSort.Id;

                device.oldParentID = oldSort.Id;

                if (!string.IsNullOrEmpty(deviceDto.fullName)) device.fullName = deviceDto.fullName;

                deviceRepository.Update(device);

                var cout = repositoryFactory.GetUnitOfWork().Commit();



                EventNotice(newSort.Id, new MoveDeviceItem()
                {
                    MacId = device.macid,
                    SourceId = oldsort,
                    BlockTime = device.blockdate,
                    OutTime = device.out_time
                });

                return cout > 0 ? ErrMessgeDto.成功 : ErrMessgeDto.异常;
            }
            catch (Exception ex)
            {
                RaldatroKit.LogAppender.LogAppender.WEBError("err:" + ex);
                return ErrMessgeDto.异常;
            }
        }

        /// <summary>
        /// Wraps a single moved device in a MoveDeviceEvent whose Datas dictionary is keyed by
        /// macid, with MoveToId set to the target group.
        /// </summary>
        private void EventNotice(Guid movedId, MoveDeviceItem moveItem)
        {
            var moveDeviceEvent = new MoveDeviceEvent() { MoveToId = movedId };
            moveDeviceEvent.Datas[moveItem.MacId] = moveItem;
            EventBus.Instance.Publish(moveDeviceEvent);
        }


        /// <summary>
        /// Returns the group id for a login username as a string, or "" when no group matches. If
        /// several groups share the username, SingleOrDefault throws and the exception reaches the
        /// caller, since nothing here catches it.
        /// </summary>
        public string GetRegisterId(string loginname)
        {
            var repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            var user = gpsUserSortRepository.Query().Where(o => o.username == loginname).SingleOrDefault();
            if (user == null) return "";
            return user.Id.ToString();
        }
    }
}
