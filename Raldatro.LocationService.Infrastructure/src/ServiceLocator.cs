using System;
using System.Collections.Concurrent;

namespace Raldatro.LocationService.Infrastructure
{
    /// <summary>
    /// The services of the application (repository factory, DAL factory, file stores, ...),
    /// registered at the start and looked up by type. Each lookup makes a new instance, so each
    /// caller gets its own unit of work.
    /// </summary>
    public class ServiceLocator
    {
        public static ServiceLocator Instance { get; } = new ServiceLocator();

        private readonly ConcurrentDictionary<Type, Func<object>> services = new ConcurrentDictionary<Type, Func<object>>();

        /// <summary>Registers how GetService&lt;T&gt; makes the service, in place of any earlier one.</summary>
        public void Register<T>(Func<T> create) where T : class
        {
            if (create == null)
                throw new ArgumentNullException("create");
            services[typeof(T)] = create;
        }

        public T GetService<T>() where T : class
        {
            Func<object> create;
            if (services.TryGetValue(typeof(T), out create))
                return (T)create();
            throw new InvalidOperationException(string.Format("No service registered for {0}.", typeof(T).FullName));
        }
    }
}
