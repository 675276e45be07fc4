/*
 * Registers accounts that carry extra identity details and later uses those details to authorize a
 * password reset. FYregister registers through AboutUserSort. On success it stores the birth date,
 * gender, mailbox and VIN as JSON under IssueEnum.FY in the account's GpsUserSortConfig. FYreset
 * finds the account by username, reads that JSON back and compares each field with the request
 * before changing the password. Both methods save through the repository factory's unit of work,
 * so an Update takes effect only at Commit.
 */
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.GpsModel.States;
using Raldatro.LocationService.Dtos.ErrEnumDto;
using Raldatro.LocationService.Dtos.RegistereDtos;
using Raldatro.LocationService.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Raldatro.GpsBasicsBll.Drivering
{
    public class FYapiBll
    {
        /// <summary>
        /// 风云相关操作
        /// </summary>
        /// <param name="reqData"></param>
        /// <returns></returns>
        public ErrMessgeDto FYregister(RegistereReqDto reqData)
        {
            Guid id = Guid.Empty;//保存用户sortId

            // id receives the new account's sort id through the out parameter and is only used
            // when the result is SUCCESS1.
            var errNumber = new AboutUserSort().RegistereFY(reqData, out id);
            if (errNumber == ErrMessgeDto.SUCCESS1)//判断风云查询账户是否注册成功
            {
                //存储密保信息
                IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
                var repository = factory.CreateGpsUserSortConfig();
                // LoadOrAdd yields a config even for a brand-new account, so the update below
                // always has a record to work on.
                var config = new GpsUserSortConfigBll().LoadOrAdd(id);

                //修改密保
                Dictionary<IssueEnum, string> Issue = new Dictionary<IssueEnum, string>();

                RegistereFY reqFY = new RegistereFY()
                {
                    birthDate = reqData.birthDate,
                    gender = reqData.gender,
                    mailbox = reqData.mailbox,
                    vinNum = reqData.vinNum,
                };

                // A new dictionary replaces PresetIssue, so any entries already stored there are
                // dropped and only the FY entry remains.
                Issue[IssueEnum.FY] = reqFY.ToJson();

                config.PresetIssue = Issue;
                repository.Update(config);
                // The returned value reflects the registration alone, whatever this commit
                // reports.
                factory.GetUnitOfWork().Commit();
            }
            return errNumber;
        }


        /// <summary>
        /// 密码重设api
        /// </summary>
        /// <param name="reqData"></param>
        /// <returns></returns>
        public ErrMessgeDto FYreset(RegistereReqDto reqData)
        {
            IRepositoryFactory factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var userSortRepo = factory.CreateGpsUserSort();
            var aggregationsUserSort = userSortRepo.Query().Where(o => o.username == reqData.username).FirstOrDefault();


            if (aggregationsUserSort == null)
            {

                return ErrMessgeDto.CorrespondingUserNotExist;//对应用户不存在
            }
            else
            {
                var config = new GpsUserSortConfigBll().LoadOrAdd(aggregationsUserSort.Id);
                var ss = config.PresetIssue;//密保二
                // A null or empty set of issues means no details were stored, so there is nothing
                // to compare against.
                if (ss == null || ss.Count() == 0)
                {
                    return ErrMessgeDto.SecurityNotConfigured;//未配置风云密保
                }
                string fyJson = ss[IssueEnum.FY];
                var fyObj = fyJson.ToObject<RegistereFY>();
                // Fields are checked in a fixed order (mailbox, gender, vinNum, birthDate), and
                // the first mismatch decides which error is returned.
                if (fyObj.mailbox != reqData.mailbox)
                {
                    return ErrMessgeDto.FY_Mailbox_ERR;//风云信息邮箱错误
                }
                else if (fyObj.gender != reqData.gender)
                {
                    return ErrMessgeDto.FY_gender_ERR;//风云信息  性别错误
                }
                else if (fyObj.vinNum != reqData.vinNum)
                {
                    return ErrMessgeDto.FY_vinNum_ERR;//风云信息  车辆注册号错误
                }
                else if (fyObj.birthDate != reqData.birthDate)
                {
                    return ErrMessgeDto.FY_birthDate_ERR;//风云信息  出生年月日相关错误
                }
                else
                {
                    aggregationsUserSort.password = "123456";
                    userSortRepo.Update(aggregationsUserSort);
                    // SUCCESS1 is returned only when the commit reports at least one affected row.
                    return factory.GetUnitOfWork().Commit() > 0 ? ErrMessgeDto.SUCCESS1 : ErrMessgeDto.SYSERR;
                }
            }
        }

    }
}
