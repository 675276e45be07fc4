using System;
using System.Collections.Concurrent;

namespace Raldatro.LocationService.Infrastructure
{
    /// <summary>
    /// The services of the application (repository factory, DAL factory, file stores, ...), one
    /// instance per service type, registered at the start and looked up by type.
    /// </summary>
    public class ServiceLocator
    {
        public static ServiceLocator Instance { get; } = new ServiceLocator();

        private readonly ConcurrentDictionary<Type, object> services = new ConcurrentDictionary<Type, object>();

        /// <summary>Registers the instance that GetService&lt;T&gt; gives, in place of any earlier one.</summary>
        public void Register<T>(T service) where T : class
        {
            if (service == null)
                throw new ArgumentNullException("service");
            services[typeof(T)] = service;
        }

        public T GetService<T>() where T : class
        {
            object service;
            if (services.TryGetValue(typeof(T), out service))
                return (T)service;
            throw new InvalidOperationException(string.Format("No service registered for {0}.", typeof(T).FullName));
        }
    }
}
