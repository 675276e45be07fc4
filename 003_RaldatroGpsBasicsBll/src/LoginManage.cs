/*
 * Wraps login with a failed-attempt counter kept in Redis. Each login first passes through
 * IsDisable, which reads the counter for a key built by GetKey. It either refuses the attempt once
 * the configured limit is reached or raises the counter with a fresh expiry. loginService leaves
 * the credential check to AboutUserSort and logs successful logins, while HelpVersionloginService
 * checks enterprise accounts itself against the GpsUserSort table and writes a session through
 * TokenManags. A success on either path deletes the counter, and the limit, expiry and key mode
 * read in the constructor are shared by all these methods.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Dtos.LoginDtos;
using Raldatro.LocationService.Dtos.LoginLogs;
using Raldatro.LocationService.Infrastructure;
using Raldatro.FastTransaction.Communication.Data;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Raldatro.Authe;
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis;

namespace Raldatro.GpsBasicsBll
{
    /// <summary>
    /// METHODNAME: LoginManage
    /// </summary>
    public class LoginManage
    {
        /// <summary>
        /// 允许最大连错次数
        /// </summary>
        private int Err_Password_Count { get; set;}
        /// <summary>
        /// 连错登录锁定时间 单位(s)
        /// </summary>
        private int Err_Password_Time { get; set; }
        /// <summary>
        /// 登录锁定缓存Key 0:用户名称+ip 1：用户名称 2：ip
        /// </summary>
        private int Err_Password_Key { get; set; }

        #region 构造方法
        /// <summary>
        /// Reads the three lockout settings from appSettings, each in its own try block, so a
        /// missing or non-numeric value falls back to its default without affecting the other two.
        /// </summary>
        public LoginManage()
        {
            try
            {
                Err_Password_Count = int.Parse(ConfigurationManager.AppSettings["Err_Password_Count"]);
            }
            catch
            {
                // A limit of 0 turns lockout off, because IsDisable only refuses an attempt when
                // Err_Password_Count is greater than zero.
                Err_Password_Count = 0;
            }
            try
            {
                Err_Password_Time = int.Parse(ConfigurationManager.AppSettings["Err_Password_Time"]);
            }
            catch
            {
                // Default lifetime of the counter entry is 300 seconds, and every SetCount call
                // starts it again.
                Err_Password_Time = 300;
            }
            try
            {
                Err_Password_Key = int.Parse(ConfigurationManager.AppSettings["Err_Password_Key"]);
            }
            catch
            {
                // Default mode 0 keys the counter on login name and IP together.
                Err_Password_Key = 0;
            }
        }

        #endregion

        #region 锁定相关方法 缓存
        /// <summary>
        /// 缓存key
        /// </summary>
        readonly string ConnectionString = "Raldatro.LocationService.Repositories.PersistentCache.LogingSessionMapping";
        /// <summary>
        /// 取缓存key
        /// </summary>
        /// <param name="param">登录参数</param>
        /// <returns></returns>
        private string GetKey(LogingParam param)
        {
            string key = string.Empty;
            if (Err_Password_Key == 1)
            {
                key = "D.L.C:" + param.LoginName;
            }
            else if (Err_Password_Key == 2)
            {
                key = "D.L.C:" + param.login_ip;
            }
            else
            {
                key = "D.L.C:" + param.LoginName + ":" + param.login_ip;
            }
            return key;
        }
        /// <summary>
        /// 判断当前登录IP是否允许登录状态
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private bool IsDisable(LogingParam param)
        {
            // The attempt is counted before credentials are checked, so every attempt that is not
            // refused raises the counter, and only a successful login clears it.
            string key = GetKey(param);
             int count=GetCount(key);
             // -1 means no entry exists, either because none was written or because it expired, so
             // the first attempt stores 0 rather than 1.
             if (count != -1)
            {
                // Trace with a limit of 3: attempts one to four store 0, 1, 2 and 3, and the fifth
                // reads 3 and is refused. A refused attempt does not call SetCount, so the lock
                // lifts Err_Password_Time seconds after the last counted attempt.
                if (Err_Password_Count > 0 && count >= Err_Password_Count)
                {
                    return true;
                }
                else
                {
                    //添加一次登录错误次数
                    SetCount(key, ++count);
                    return false;
                }
            }
            else
            {
                //添加一次登录错误次数
                SetCount(key, 0);
                return false;
            }
        }
        /// <summary>
        /// 设置登录异常次数
        /// </summary>
        /// <param name="key"></param>
        /// <param name="count"></param>
        private void SetCount(string key, int count)
        {
            // Each call opens its own pipeline with ConnectionString and commits a single queued
            // command.
            RedisPipeline pipe = new RedisPipeline(this.ConnectionString);
            //连接远程缓存
            pipe.Pipeline.QueueCommand(client =>
            {
                // Stores the count as a string with an expiry of Err_Password_Time seconds,
                // replacing any earlier value and its expiry.
                client.SetEntry(key, count.ToString(),new TimeSpan(0,0,Err_Password_Time));
            });
            pipe.Commit();
        }
        /// <summary>
        /// 清除登录异常次数
        /// </summary>
        /// <param name="key"></param>
        private void RemoveCount(string key)
        {
            RedisPipeline pipe = new RedisPipeline(this.ConnectionString);
            //连接远程缓存
            pipe.Pipeline.QueueCommand(client =>
            {
                // Deleting the key resets the counter, so the next attempt takes the missing-entry
                // branch in IsDisable again.
                client.Remove(key);
            });
            pipe.Commit();
        }
        /// <summary>
        /// 获取登录异常次数
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private int GetCount(string key)
        {
            // Stays -1 when the key is absent or its value is empty, which IsDisable treats as a
            // first attempt.
            int count = -1;
            RedisPipeline pipe = new RedisPipeline(this.ConnectionString);
            //连接远程缓存
            pipe.Pipeline.QueueCommand(client =>
            {
                // The queued read passes its result to the second callback, which runs during
                // Commit, so count holds the stored value only after the Commit call below.
                return client.Get<string>(key);
            },
            value =>
            {
                if (string.IsNullOrEmpty(value))
                    return;
                count = int.Parse(value);
            });
            pipe.Commit();

            return count;
        }
        #endregion


        #region 登录服务
        public LoginResultDto loginService(LogingParam param)
        {
            // The lock check runs first, so a locked key is refused without reaching the user
            // store.
            if (IsDisable(param))
            {
                // Locked responses use errorCode 405 and grade -100, which keeps them apart from
                // ordinary credential failures.
                return new LoginResultDto()
                {
                    success = "false" , 
                    grade = -100,
                    id = Guid.Empty,
                    LoginType = "",
                    mds = "",
                    msg = "登录错误次数过多,已锁定，请稍后重试！",
                    errorCode = 405
                };
            }
            else
            {
                // AboutUserSort checks the credentials and builds the result. A failed result is
                // returned unchanged and leaves in place the counter that IsDisable raised.
                LoginResultDto ret = new AboutUserSort().loginService(param);
                //如果验证成功
                if (ret.success == "true")
                {
                    //添加登录日志
                    new Raldatro.GpsBasicsBll.Loginlogs.LoginlogsBLL().Insert(new LoginlogsDto()
                    {
                        AddTime = DateTime.UtcNow,
                        Ip = param.login_ip,
                        UserId = ret.id,
                        LoginType = ret.LoginType,
                        ClientType = param.apply
                    });
                    // The counter is cleared only after the login log is written. GetKey must read
                    // the same param fields as it did in IsDisable, so that the same entry is
                    // removed.
                    string key = GetKey(param);
                    RemoveCount(key); 
                    return ret;
                }
                else
                {
                    return ret;
                }
            }

        }
        /// <summary>
        /// 助手登录按企业
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public HelpVersionLoginResultDto HelpVersionloginService(LogingParam param)
        { 
            // Any exception is turned into a 404 result with grade -1 that carries the exception
            // message. This includes the one thrown below for other login types and an error from
            // a null LoginType.
            try
            {
                // Only enterprise logins are handled here, and ToUpper makes the type comparison
                // case-insensitive.
                if (param.LoginType.ToUpper() == "ENTERPRISE")
            {
                if (IsDisable(param))
                {
                    return new HelpVersionLoginResultDto()
                    {
                        success = "false",
                        id = "0",
                        mds = null,
                        LoginType = param.LoginType,
                        errorCode = 405,
                        grade = -100,
                        msg = "登录错误次数过多,已锁定，请稍后重试！"
                    };
                }
                HelpVersionLoginResultDto ret = HelpVersionEnterpriseLogin(param);
                // Unlike loginService, this path writes no login log; on success it only clears
                // the counter.
                if (ret.success == "true")
                {
                    RemoveCount(GetKey(param));
                }
                return ret;
            }
            // Reached for every LoginType other than ENTERPRISE; the catch below turns it into the
            // failure result.
            throw new Exception("登陆验证");
            }
            catch(Exception ex)
            { 
                return new HelpVersionLoginResultDto()
            {
                success = "false",
                id = "0",
                mds = null,
                LoginType = param.LoginType,
                errorCode = 404,
                grade = -1,
                msg = ex.Message
            };
            }
        }
        /// <summary>
        /// 助手企业登录
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private HelpVersionLoginResultDto HelpVersionEnterpriseLogin(LogingParam param)
        {
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //企业用户表
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            // Matches the account by exact username. The submitted password is then compared with
            // the stored value as it is, so the caller must send it in the stored form.
            var item = gpsUserSortRepository.Query().FirstOrDefault(row => row.username == param.LoginName);
            //user的密码是m+md5（password）这种模式
            if (item == null)
            {
                // An unknown user and a wrong password return the same message and code, so the
                // caller sees no difference between the two cases.
                return new HelpVersionLoginResultDto()
            {
                success = "false",
                id = "0",
                mds = null,
                LoginType = param.LoginType,
                errorCode = 404,
                grade = -1,
                msg = "用户名或密码错误"
            };
            }
            if (param.LoginPassword != item.password)
            {
                return new HelpVersionLoginResultDto()
            {
                success = "false",
                id = "0",
                mds = null,
                LoginType = param.LoginType,
                errorCode = 404,
                grade = -1,
                msg = "用户名或密码错误"
            };
            }
            else
            {
                Raldatro.GpsModel.System_Role role = new Raldatro.GpsModel.System_Role();
                 //用户是企业管理员或者子帐号则用特殊的管理员规则 详見文档3.x体系
                if (item.deepth == 1 || item.deepth==2)
                {
                    // Accounts at depth 1 or 2 get the role for their depth, and all other
                    // accounts get the role for their grade, both through LoadByUserType.
                    role = new Raldatro.GpsBasicsBll.Account.System_RoleBll().LoadByUserType(item.deepth);
                }
                else
                {
                    role = new Raldatro.GpsBasicsBll.Account.System_RoleBll().LoadByUserType(item.grade);
                }
                //生成会话表数据
                LogingSession mapping = new LogingSession()
                {
                    apply = param.apply,//客户端类型
                    grade = role.Usertype,// 权限位置
                    Role = role,
                    id = item.Id,
                    language = param.language,
                    LoginType = LoginTypeEnum.ENTERPRISE,
                    loginUrl = param.loginUrl,
                    login_ip = param.login_ip,
                    mds = null,
                    timeZone = param.timeZone
                };
                //强制上次登录助手登录退出
                if (param.apply.ToUpper() == "APP")
                {
                    // For APP clients the push id is set on the entity here. It is assigned again
                    // below for every client type and is saved only on the success path.
                    item.pushid = param.pushid;
                }
                //写入会话缓存表
                if (!TokenManags.Insert(mapping))
                {
                    // A failed session insert also returns the generic credential message with
                    // code 404, and the entity changes are not saved.
                    return new HelpVersionLoginResultDto()
                {
                    success = "false",
                    id = "0",
                    mds = null,
                    LoginType = param.LoginType,
                    errorCode = 404,
                    grade = -1,
                    msg = "用户名或密码错误"
                };
                }
                else
                {
                    //添加登录
                    item.LastLoginTime = DateTime.UtcNow;
                    item.LastLoginIP = param.login_ip;
                    item.pushid = param.pushid;
                    gpsUserSortRepository.Update(item);
                    // Last login time, IP and push id reach the database only when the unit of
                    // work commits.
                    repositoryFactory.GetUnitOfWork().Commit();
                    // The success result carries mds from the session mapping and the account's
                    // own grade, not the role's Usertype that was stored in the session.
                    return new HelpVersionLoginResultDto()
                {
                    success = "true",
                    id = "0",
                    mds = mapping.mds,
                    LoginType = param.LoginType,
                    errorCode = 200,
                    grade = item.grade,
                    msg = "登录成功"
                };
                }
            }
        }
        #endregion

        /// <summary>
        /// 助手允许查看的id企业
        /// </summary>
        /// <param name="helpVersionLoginName"></param>
        /// <param name="loginname"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool IsSubordinateForId(string helpVersionLoginName, string loginname, string pwd)
        {


            // Looks up both accounts by username. Returns true only when both exist and the Id of
            // the helpVersionLoginName account appears in the ParentPath of the loginname account.
            IRepositoryFactory repositoryFactory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            //企业用户表
            var gpsUserSortRepository = repositoryFactory.CreateGpsUserSort();
            //创建企业model
            GpsUserSort firstGpsUserSort = gpsUserSortRepository.Query().FirstOrDefault(row => row.username == helpVersionLoginName);
            GpsUserSort childGpsUserSort = gpsUserSortRepository.Query().FirstOrDefault(row => row.username == loginname);
            // A missing account on either side yields false instead of an error.
            if (firstGpsUserSort == null || childGpsUserSort==null)
            { 
                return false;
            }
            else if (childGpsUserSort.ParentPath.Contains(firstGpsUserSort.Id))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
} 
