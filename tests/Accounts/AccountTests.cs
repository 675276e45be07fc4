using System;
using System.Linq;
using Raldatro.Authe;
using Raldatro.GpsBasicsBll.Authe;
using Raldatro.GpsBasicsBll.UserSort;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Xunit;

namespace Raldatro.Tests.Accounts
{
    public class AccountTests
    {
        private readonly Factory store = new Factory();

        public AccountTests()
        {
            ServiceLocator.Instance.Register<IRepositoryFactory>(() => new Factory());
        }

        private GpsUserSort AddCompany(int grade, GpsUserSort parent = null)
        {
            var name = "c" + Guid.NewGuid().ToString("N");
            var company = new GpsUserSort { username = name, deptname = name, password = "secret", grade = grade };
            if (parent != null)
            {
                company.ParentID = parent.Id;
                company.ParentPath.AddRange(parent.ParentPath);
                company.ParentPath.Add(parent.Id);
            }
            store.CreateGpsUserSort().Insert(company);
            store.GetUnitOfWork().Commit();
            return company;
        }

        private GpsUser AddDevice(GpsUserSort company)
        {
            var device = new GpsUser { Id = Guid.NewGuid(), macid = "m" + Guid.NewGuid().ToString("N"), pass = "123456", SortID = company.Id };
            store.CreateGpsUser().Insert(device);
            store.GetUnitOfWork().Commit();
            return device;
        }

        [Fact]
        public void CompanyLoginChecksThePasswordAndStoresAnEnterpriseSession()
        {
            var company = AddCompany(8);
            if (!store.CreateSystem_Role().Query().Any(role => role.Usertype == 8))
                store.CreateSystem_Role().Insert(new System_Role { Id = Guid.NewGuid(), Usertype = 8 });
            store.GetUnitOfWork().Commit();
            var login = new LoginSystemBll();

            var refused = login.LoginSystemInfo("wrong", company.username, "ENTERPRISE", "zh-cn", "8", "127.0.0.1", "WEB", "", "", "", false);
            Assert.Equal("false", refused.success);
            Assert.Equal(-2000, refused.grade);
            Assert.Equal("false", login.LoginSystemInfo("secret", company.username, "NOBODY", "zh-cn", "8", "127.0.0.1", "WEB", "", "", "", false).success);

            var accepted = login.LoginSystemInfo("secret", company.username, "enterprise", "zh-cn", "8", "127.0.0.1", "WEB", "", "", "", false);
            Assert.Equal("true", accepted.success);
            var session = TokenManags.Get(accepted.mds);
            Assert.Equal(company.Id, session.id);
            Assert.Equal(LoginTypeEnum.ENTERPRISE, session.LoginType);
            Assert.Equal(8, session.grade);
        }

        [Fact]
        public void DevicesAreUsedByTheirCompanyTreeAndByThemselvesOnly()
        {
            var top = AddCompany(8);
            var device = AddDevice(AddCompany(8, top));
            var stranger = AddCompany(8);
            var check = new BusinessVerification();

            Assert.Equal(VerificationEnum.Success, check.IsUseEquipment(new LogingSession { id = top.Id, LoginType = LoginTypeEnum.ENTERPRISE }, device.macid));
            Assert.Equal(VerificationEnum.NoPower, check.IsUseEquipment(new LogingSession { id = stranger.Id, LoginType = LoginTypeEnum.ENTERPRISE }, device.macid));
            Assert.Equal(VerificationEnum.NotExist, check.IsUseEquipment(new LogingSession { id = top.Id, LoginType = LoginTypeEnum.ENTERPRISE }, "no-such-device"));
            Assert.Equal(VerificationEnum.Success, check.IsUseEquipment(new LogingSession { id = device.Id, LoginType = LoginTypeEnum.USER }, device.macid));
            Assert.Equal(VerificationEnum.NoPower, check.IsUseEquipment(new LogingSession { id = device.Id, LoginType = LoginTypeEnum.USER }, "another-device"));
        }

        [Fact]
        public void TrialCompaniesAndTheirDevicesAreExperienceAccounts()
        {
            var check = new BusinessVerification();
            var trialRole = new System_Role { Usertype = -1 };
            var fullRole = new System_Role { Usertype = 8 };

            Assert.Equal(VerificationEnum.ExperienceAccount, check.IsExperienceAccount(new LogingSession { id = Guid.NewGuid(), LoginType = LoginTypeEnum.ENTERPRISE, Role = trialRole }));
            Assert.Equal(VerificationEnum.Success, check.IsExperienceAccount(new LogingSession { id = Guid.NewGuid(), LoginType = LoginTypeEnum.ENTERPRISE, Role = fullRole }));
            Assert.Equal(VerificationEnum.ExperienceAccount, check.IsExperienceAccount(new LogingSession { id = AddDevice(AddCompany(-1)).Id, LoginType = LoginTypeEnum.USER }));
            Assert.Equal(VerificationEnum.Success, check.IsExperienceAccount(new LogingSession { id = AddDevice(AddCompany(8)).Id, LoginType = LoginTypeEnum.USER }));
        }
    }
}
