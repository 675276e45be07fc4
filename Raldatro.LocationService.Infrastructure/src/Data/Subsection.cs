using System.Collections.Generic;

namespace Raldatro.LocationService.Infrastructure.Data
{
    /// <summary>
    /// Splits a list into parts of a given size, so that a query never takes more keys or
    /// parameters at once than its store allows.
    /// </summary>
    public class Subsection
    {
        /// <summary>The items in order, in parts of size items; the last part holds the rest.</summary>
        public List<List<T>> ArraySub<T>(IEnumerable<T> items, int size)
        {
            var parts = new List<List<T>>();
            List<T> part = null;
            foreach (var item in items)
            {
                if (part == null || part.Count == size)
                {
                    part = new List<T>(size);
                    parts.Add(part);
                }
                part.Add(item);
            }
            return parts;
        }
    }
}
