using System;
using System.Web;
using Raldatro.GpsBasicsBll.Events;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Infrastructure.Dal;

namespace Raldatro.Application.Api
{
    /// <summary>
    /// The application start (registered as a module in Web.config): once per AppDomain it
    /// registers the services the code asks <see cref="ServiceLocator"/> for and starts what the
    /// code expects to run.
    /// </summary>
    public class ApplicationStart : IHttpModule
    {
        static readonly object Gate = new object();
        static bool started;

        public void Init(HttpApplication context)
        {
            lock (Gate)
            {
                if (started) return;
                Start();
                started = true;
            }
        }

        public static void Start()
        {
            ServiceLocator.Instance.Register<IRepositoryFactory>(() => new Raldatro.LocationService.Repositories.Factory());
            ServiceLocator.Instance.Register<IDalFactory>(() => new DalFactory());
            ServiceLocator.Instance.Register<IFileStoreFactory>(() => new FileStoreFactory());
            FirstAccountSeed.Run();
            RegisterEvents.Register();
            new ApiServersMapping().Stat();
        }

        public void Dispose()
        {
        }
    }
}
