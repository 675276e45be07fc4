using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace Raldatro.Framework.Data
{
    /// <summary>
    /// Copies the values of same-named public properties from one object to another whose type
    /// can take them. Two lists are copied item by item into new items of the target's item type.
    /// </summary>
    public class DataMapper
    {
        private readonly bool ignoreCase;
        private readonly HashSet<string> ignored = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        public DataMapper()
            : this(false)
        {
        }

        /// <param name="ignoreCase">True: property names match whatever their case.</param>
        public DataMapper(bool ignoreCase)
        {
            this.ignoreCase = ignoreCase;
        }

        /// <summary>Leaves the named property out of every copy.</summary>
        public void AddIgnore<T>(Expression<Func<T, object>> property)
        {
            Expression body = property.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            ignored.Add(((MemberExpression)body).Member.Name);
        }

        /// <summary>Copies into a <typeparamref name="TTarget"/>.</summary>
        public void Copy<TTarget>(object source, TTarget target)
        {
            Copy(source, (object)target);
        }

        public void Copy(object source, object target)
        {
            if (source == null || target == null)
                return;
            var targetList = target as IList;
            var itemType = ListItemType(target.GetType());
            if (targetList != null && itemType != null && source is IEnumerable && !(source is string))
            {
                foreach (var item in (IEnumerable)source)
                {
                    var copy = Activator.CreateInstance(itemType);
                    Copy(item, copy);
                    targetList.Add(copy);
                }
                return;
            }
            var comparison = ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal;
            var targets = target.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite && p.GetIndexParameters().Length == 0).ToList();
            foreach (var from in source.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!from.CanRead || from.GetIndexParameters().Length > 0 || ignored.Contains(from.Name))
                    continue;
                var to = targets.FirstOrDefault(p => string.Equals(p.Name, from.Name, comparison));
                if (to == null)
                    continue;
                var value = from.GetValue(source, null);
                if (value == null || to.PropertyType.IsInstanceOfType(value))
                {
                    if (value != null || !to.PropertyType.IsValueType || Nullable.GetUnderlyingType(to.PropertyType) != null)
                        to.SetValue(target, value, null);
                }
                else if (Nullable.GetUnderlyingType(to.PropertyType) == value.GetType())
                {
                    to.SetValue(target, value, null);
                }
            }
        }

        private static Type ListItemType(Type type)
        {
            var list = type.GetInterfaces().Concat(new[] { type })
                .FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
            return list == null ? null : list.GetGenericArguments()[0];
        }
    }

    /// <summary>
    /// Copies same-named properties between objects (see DataMapper).
    /// </summary>
    public static class FastMapper
    {
        /// <summary>A new <typeparamref name="TTarget"/> with the values of <paramref name="source"/>.</summary>
        public static TTarget Map<TTarget>(object source) where TTarget : new()
        {
            var target = new TTarget();
            new DataMapper().Copy(source, target);
            return target;
        }

        /// <summary>Copies the values of <paramref name="source"/> into <paramref name="target"/>.</summary>
        public static void Map<TSource, TTarget>(TSource source, TTarget target)
        {
            new DataMapper().Copy(source, target);
        }
    }

    /// <summary>
    /// Copies same-named properties from one object to another (see DataMapper).
    /// </summary>
    public static class MapperExtensions
    {
        /// <summary>A new <typeparamref name="TTarget"/> with the values of <paramref name="source"/>.</summary>
        public static TTarget MapTo<TTarget>(this object source) where TTarget : new()
        {
            return FastMapper.Map<TTarget>(source);
        }

        /// <summary>Copies the values of <paramref name="source"/> into <paramref name="target"/>.</summary>
        public static void MapTo(this object source, object target)
        {
            new DataMapper().Copy(source, target);
        }

        public static TTarget Map<TTarget>(this object source) where TTarget : new()
        {
            return FastMapper.Map<TTarget>(source);
        }

        public static void Map(this object source, object target)
        {
            new DataMapper().Copy(source, target);
        }
    }
}
