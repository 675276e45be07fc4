using System;
using System.Collections.Concurrent;
using System.Reflection;

namespace Gs.Top.FirstRoom.Tool.Gs
{
    /// <summary>
    /// Keeps each type's public instance properties, read once by reflection.
    /// </summary>
    public static class TypePublicInstanceStore
    {
        private static readonly ConcurrentDictionary<Type, PropertyInfo[]> Properties =
            new ConcurrentDictionary<Type, PropertyInfo[]>();

        public static PropertyInfo[] GetPropertys(Type type)
        {
            return Properties.GetOrAdd(type, t => t.GetProperties(BindingFlags.Public | BindingFlags.Instance));
        }
    }
}
