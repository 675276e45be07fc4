using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace Raldatro.Framework.Data
{
    /// <summary>
    /// The public instance properties of a type, looked up once per type.
    /// </summary>
    public static class TypePublicInstanceStore
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> Properties = new ConcurrentDictionary<Type, PropertyInfo[]>();

        public static PropertyInfo[] GetPropertys(Type type)
        {
            return Properties.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance));
        }
    }
}
