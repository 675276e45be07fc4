using System;
using System.Linq;
using DBAccess.Entity;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Dal;
using Xunit;

namespace Raldatro.Tests.Dal
{
    /// <summary>
    /// The SQL stores against the real PostgreSQL database (DBAccess/sql/schema.sql loaded).
    /// </summary>
    public class DalFactoryTests
    {
        [Fact]
        public void InsertCommitQueryAndDelete()
        {
            IDalFactory factory = new DalFactory();
            var companies = factory.CreateDal<s4OtherCompany>();
            var name = "company " + Guid.NewGuid();
            var company = new s4OtherCompany { comp_name = name, linktel = "0755", classify = 1, lat = 0 };
            companies.Insert(company);

            Assert.Empty(companies.Query().Where(o => o.comp_name == name));
            Assert.Equal(1, factory.GetUnitOfWork().Commit());

            var read = new DalFactory().CreateDal<s4OtherCompany>().Query().Single(o => o.comp_name == name);
            Assert.Equal(company.id, read.id);
            Assert.Equal("0755", read.linktel);
            Assert.Equal(1, read.classify);
            Assert.Null(read.lon);

            companies.Delete(read);
            Assert.Equal(1, factory.GetUnitOfWork().Commit());
            Assert.Null(companies.Load(company.id));
        }
    }
}
