using Raldatro.Framework.ToolKit.Cache;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.OtherConfig;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.OtherConfig
{
    /// <summary>
    /// 密保：两个密保问题（IssueEnum.FatherBirthday与IssueEnum.Birthplace）的答案存在账户配置的PresetIssue里；
    /// 答对后得到一个10分钟内有效的回执编号，用它设置新密码
    /// </summary>
    public class LDWSecurityBll
    {
        private static readonly string ReceiptKey = typeof(LDWSecurityBll).FullName + ":{0}";
        private static readonly TimeSpan ReceiptLife = TimeSpan.FromMinutes(10);

        /// <summary>
        /// 账户是否已设置两个密保答案
        /// </summary>
        public object GetSecuritySettings(Guid id, LoginTypeEnum loginType)
        {
            var issue = new GpsUserSortConfigBll().LoadOrDefault(id).PresetIssue;
            return new { isSet = IsSet(issue) };
        }

        /// <summary>
        /// 保存两个密保答案；答案为空或账户不存在时为false
        /// </summary>
        public bool SetTheSecurityQuestion(Guid id, LoginTypeEnum loginType, string answer0, string answer1)
        {
            if (string.IsNullOrEmpty(answer0) || string.IsNullOrEmpty(answer1))
                return false;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            bool exists = loginType == LoginTypeEnum.USER ? factory.CreateGpsUser().Load(id) != null : factory.CreateGpsUserSort().Load(id) != null;
            if (!exists)
                return false;
            var config = new GpsUserSortConfigBll().LoadOrAdd(id);
            if (config.PresetIssue == null)
                config.PresetIssue = new Dictionary<IssueEnum, string>();
            config.PresetIssue[IssueEnum.FatherBirthday] = answer0;
            config.PresetIssue[IssueEnum.Birthplace] = answer1;
            factory.CreateGpsUserSortConfig().Update(config);
            return factory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// 两个答案都对时返回回执编号；否则返回""，error说明原因
        /// </summary>
        public string GetReceiptNumber(ReceiptNumberParamDto dto, ref ApiErrDto error)
        {
            if (dto == null || string.IsNullOrEmpty(dto.username))
            {
                error = ApiErrDto.ParameterErr;
                return "";
            }
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            Guid id;
            var sort = factory.CreateGpsUserSort().Query().FirstOrDefault(row => row.username == dto.username);
            if (sort != null)
                id = sort.Id;
            else
            {
                var device = factory.CreateGpsUser().Query().FirstOrDefault(row => row.macid == dto.username);
                if (device == null)
                {
                    error = ApiErrDto.UseUserNotExist;
                    return "";
                }
                id = device.Id;
            }
            var issue = new GpsUserSortConfigBll().LoadOrDefault(id).PresetIssue;
            if (!IsSet(issue))
            {
                error = ApiErrDto.SysSecurityIsNotSet;
                return "";
            }
            if (issue[IssueEnum.FatherBirthday] != dto.answer0)
            {
                error = ApiErrDto.UseAnswerOneMistake;
                return "";
            }
            if (issue[IssueEnum.Birthplace] != dto.answer1)
            {
                error = ApiErrDto.UseAnswerTwoMistake;
                return "";
            }
            string receipt = Guid.NewGuid().ToString("N");
            new CacheObjExpirePool().Set(string.Format(ReceiptKey, receipt), id, ReceiptLife);
            error = ApiErrDto.Success;
            return receipt;
        }

        /// <summary>
        /// 用有效的回执编号设置账户（客户或设备）的新密码；回执只能用一次，过期或不存在时为false
        /// </summary>
        public bool SetNewPassword(string receiptNumber, string password)
        {
            if (string.IsNullOrEmpty(receiptNumber) || string.IsNullOrEmpty(password))
                return false;
            var pool = new CacheObjExpirePool();
            string key = string.Format(ReceiptKey, receiptNumber);
            var value = pool.Get(key);
            if (value == null)
                return false;
            pool.Set(key, value, TimeSpan.Zero);
            var id = (Guid)value;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var sortRepository = factory.CreateGpsUserSort();
            var sort = sortRepository.Load(id);
            if (sort != null)
            {
                sort.password = password;
                sortRepository.Update(sort);
            }
            else
            {
                var deviceRepository = factory.CreateGpsUser();
                var device = deviceRepository.Load(id);
                if (device == null)
                    return false;
                device.pass = password;
                deviceRepository.Update(device);
            }
            return factory.GetUnitOfWork().Commit() > 0;
        }

        private static bool IsSet(Dictionary<IssueEnum, string> issue)
        {
            return issue != null && issue.ContainsKey(IssueEnum.FatherBirthday) && issue.ContainsKey(IssueEnum.Birthplace);
        }
    }
}
