using System;
using Xunit;

namespace Raldatro.Tests.Api
{
    public class RiskTests
    {
        /// <summary>A new customer under the top account with devices imported into it: (customer id, macids).</summary>
        internal static Tuple<string, string[]> NewCustomerWithDevices(int count)
        {
            var mds = Session.SignIn();
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var custId = (string)ApiSite.Json("registerCustomer", "mds", mds, "schoolID", Session.AccountId,
                "loginName", "k" + tag, "pwd", "p1", "repwd", "p1", "grade", "8", "name", "k" + tag)["custId"];
            ApiSite.Call("AddDeviceType", "mds", mds, "data", "{\"Id\":\"K" + tag + "\"}");
            var macids = new string[count];
            var lines = "";
            for (int i = 0; i < count; i++)
            {
                macids[i] = "8" + tag + i;
                lines += macids[i] + ",1380000000" + i + ";";
            }
            Assert.Equal(count, (int)ApiSite.Json("importIMEI", "mds", mds, "objectID", custId, "product_type", "K" + tag, "macidsandsims", lines)["num"]);
            return Tuple.Create(custId, macids);
        }

        [Fact]
        public void OperatingStatisticsCountTheCustomersDevices()
        {
            var mds = Session.SignIn();
            var customer = NewCustomerWithDevices(2);
            var stats = ApiSite.Json("GetOperatingStatistics", "mds", mds, "sortid", customer.Item1)["rows"];
            Assert.Equal(2, (int)stats["EquipmentTotal"]);
            Assert.Equal(0, (int)stats["OnlineNowTotal"]);
            Assert.Equal(0, (int)stats["DeviceTotalExpired"]);

            // no customer given: the code's own empty answer
            Assert.Equal("[]", ApiSite.Call("OffLineVehicleList", "mds", mds, "custid", ""));
        }
    }
}
