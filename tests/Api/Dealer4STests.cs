using System;
using System.Linq;
using DBAccess.Entity;
using Newtonsoft.Json.Linq;
using Raldatro.GpsBasicsBll.User4Sinfo;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Dal;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class Dealer4STests
    {
        [Fact]
        public void BookingsAndDailyRecordsAreKeptAndBrandsGoToTheDealerTables()
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            Func<string, string, string[]> booking = (name, service) => new[] { "mds", mds, "Macid", "m" + tag, "Name", name, "Phone", "139",
                "MotorcycleType", "t", "PlateNumber", "p" + tag, "Service", service, "AppointmentTime", "1700000000" };

            Assert.Equal("BookingSuccess", (string)ApiSite.Json("SaveMaintenance", booking("owner", "oil " + tag))["errorDescribe"]);
            Assert.Contains("oil " + tag, ApiSite.Call("GetServiceOnlineLogs", "mds", mds, "minTime", long.MaxValue.ToString()));
            var noName = ApiSite.Json("SaveMaintenance", booking("", "x"));
            Assert.Equal("Fail", (string)noName["errorDescribe"]);
            Assert.Equal("500", (string)noName["errorCode"]);

            // a daily record of a vehicle is found again in its time range
            Assert.Equal("true", (string)ApiSite.Json("Brand4AddDailyRecord", "mds", mds, "vINNumber", "V" + tag, "Type", "1", "Money", "2", "Remark", "r" + tag, "ListFile", "")["success"]);
            var daily = ApiSite.Json("Brand4DailyDetailed", "mds", mds, "vINNumber", "V" + tag, "type", "1", "beginTime", "2020-01-01", "endTime", "2100-01-01")["data"];
            Assert.Equal("r" + tag, (string)daily.Single()["Remarks"]);

            // brands live in the dealer tables (PostgreSQL): added once, refused by name the second time
            Assert.Equal("[[\"true\",\"0\"]]", ApiSite.Call("setBrand", "mds", mds, "bname", "b" + tag, "brandType", "2", "custid", "0"));
            Assert.Contains("\"b" + tag + "\"", ApiSite.Call("getSelectBrand", "mds", mds));
            Assert.Equal("[[\"false\",\"1\"]]", ApiSite.Call("setBrand", "mds", mds, "bname", "b" + tag, "brandType", "2", "custid", "0"));
        }

        /// <summary>
        /// The dealer's record of a vehicle (table gpsuser4s) comes from the earlier system and no
        /// method makes one, so the test puts one in for a device added through the API.
        /// </summary>
        [Fact]
        public void DealerRecordOfAVehicleIsReadWithTheDeviceAndTakesInsuranceAndAuditDates()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            var dal = new DalFactory();
            var row = new gpsuser4s { macid = macid, linkman = "owner", linktel = "139", carWashNumber = 1 };
            dal.CreateDal<gpsuser4s>().Insert(row);
            dal.GetUnitOfWork().Commit();
            var id = row.id.ToString();

            var info = ApiSite.Json("getUser4sInfo", "mds", mds, "custid", id)["data"];
            Assert.Equal(macid, (string)info["macid"]);
            Assert.Equal("owner", (string)info["linkman"]);
            Assert.Equal("13800000000", (string)info["sim"]);

            Assert.Equal("true", ApiSite.Call("setInsurance", "mds", mds, "custid", id, "nextInsuranceDate", "2027-03-01", "insuranceUnit", "5"));
            Assert.Equal("true", ApiSite.Call("setAnnualAudit", "mds", mds, "custid", id, "nextAnnualAuditDate", "2027-04-01", "annualAuditUnit", "x"));
            var saved = new DalFactory().CreateDal<gpsuser4s>().Query().Single(o => o.id == row.id);
            Assert.Equal(5, saved.insurerId);
            Assert.Equal(new DateTime(2027, 3, 1), saved.insuranceDate);
            Assert.Equal(new DateTime(2027, 4, 1), saved.annualAuditDate);
            // a car-wash check-in uses up the one wash left
            Assert.Equal("200", (string)ApiSite.Json("serviceRecord", "mds", mds, "macid", macid, "reg_Record", "0", "reg_Type", "wash")["errorCode"]);
            Assert.Equal(0, new DalFactory().CreateDal<gpsuser4s>().Query().Single(o => o.id == row.id).carWashNumber);

            Assert.Equal("true", (string)ApiSite.Json("deleteAlarmLog", "mds", mds, "checkedStr", id)["success"]);
            Assert.Empty(new DalFactory().CreateDal<gpsuser4s>().Query().Where(o => o.id == row.id));
        }

        [Fact]
        public void TemplatesAreDeletedAllOrNoneAndTheInsuranceNumberHasADefault()
        {
            var mds = Session.SignIn();
            // a list of templates with one unknown id deletes none of them
            var title = "t" + Guid.NewGuid().ToString("N");
            ApiSite.Json("SaveTemplate", "mds", mds, "Type", "1", "Title", title, "Content", "c");
            Func<JToken> template = () => ApiSite.Json("GetTemplateInfo", "mds", mds, "Type", "1")["data"].SingleOrDefault(t => (string)t["Title"] == title);
            var id = (string)template()["Id"];
            Assert.Equal("500", (string)ApiSite.Json("DeleteTemplates", "mds", mds, "Guids", id + "," + Guid.NewGuid())["errorCode"]);
            Assert.NotNull(template());
            Assert.Equal("true", (string)ApiSite.Json("DeleteTemplates", "mds", mds, "Guids", id)["success"]);
            Assert.Null(template());

            // an account without its own service numbers gets the configured insurance number
            var other = Session.SignInNew("i" + Guid.NewGuid().ToString("N").Substring(0, 8), out _);
            Assert.Equal("4000000000", (string)ApiSite.Json("GetInsuranceCall", "mds", other)["data"][0]["call"]);
        }

        /// <summary>setOtherCompany carries no VerifyAuth, so the site refuses it: its business class is called here.</summary>
        [Fact]
        public void AnOtherCompanyIsDeletedByItsNegatedId()
        {
            ServiceLocator.Instance.Register<IDalFactory>(() => new DalFactory());
            var name = "oc" + Guid.NewGuid().ToString("N");
            var save = new SetOtherCompanyDto { custid = -1, comp_name = name, linktel = "1", addr = "a", notea = "n", classify = 1 };
            Assert.True(new SetOtherCompanyBll().SetOtherCompany(save));
            Assert.True(new SetOtherCompanyBll().SetOtherCompany(new SetOtherCompanyDto { custid = -1, comp_name = name + "2", classify = 1 }));
            var id = new DalFactory().CreateDal<s4OtherCompany>().Query().Single(o => o.comp_name == name + "2").id;
            Assert.True(new SetOtherCompanyBll().SetOtherCompany(new SetOtherCompanyDto { custid = -id, comp_name = name + "2", classify = 1 }));
            Assert.Empty(new DalFactory().CreateDal<s4OtherCompany>().Query().Where(o => o.comp_name == name + "2"));
        }

        [Fact]
        public void DeviceWithoutADealerRecordGetsHelpNumbersAndItsViolationQuery()
        {
            var mds = Session.SignIn();
            string deviceId;
            var macid = FenceTests.AddDevice(out deviceId);
            var help = ApiSite.Json("getHelp", "mds", mds, "macid", macid);
            Assert.Equal("true", (string)help["success"]);
            Assert.Equal("122", (string)help["data"][0]["FirePhone"]);
            Assert.Equal("true", (string)ApiSite.Json("getIllegal", "mds", mds, "macid", macid)["success"]);
        }
    }
}
