using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.XMLSystem;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// What no API method creates: the top account (named by the AppAddAccount setting) and the
    /// system roles of the grades, read from the site's seed.json when the store lacks them.
    /// </summary>
    public static class FirstAccountSeed
    {
        public static void Run()
        {
            var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            if (!File.Exists(file)) return;
            var seed = JObject.Parse(File.ReadAllText(file));
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            var roles = factory.CreateSystem_Role();
            foreach (var role in seed["roles"].ToObject<System_Role[]>())
            {
                if (roles.Query().Any(o => o.Usertype == role.Usertype)) continue;
                role.Id = Guid.NewGuid();
                roles.Insert(role);
            }
            var username = XMLAPI.confings("AppAddAccount");
            var userSorts = factory.CreateGpsUserSort();
            if (!string.IsNullOrEmpty(username) && !userSorts.Query().Any(o => o.username == username))
            {
                var account = seed["account"].ToObject<GpsUserSort>();
                account.username = username;
                userSorts.Insert(account);
            }
            factory.GetUnitOfWork().Commit();
        }
    }
}
