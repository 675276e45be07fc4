using System;
using System.Collections.Generic;

namespace Raldatro.Framework.Repositories
{
    /// <summary>
    /// A store's mapping and the changes queued on it until the unit of work commits.
    /// </summary>
    public abstract class RepositoryContext
    {
        private readonly List<Func<int>> pending = new List<Func<int>>();

        /// <summary>Queues a change; it runs at Commit and returns how many entities it wrote.</summary>
        public void Enqueue(Func<int> change)
        {
            lock (pending)
                pending.Add(change);
        }

        /// <summary>Runs the queued changes in the order they were queued.</summary>
        public int Commit()
        {
            Func<int>[] changes;
            lock (pending)
            {
                changes = pending.ToArray();
                pending.Clear();
            }
            int count = 0;
            foreach (var change in changes)
                count += change();
            return count;
        }
    }
}
