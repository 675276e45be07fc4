using System;
using System.Collections.Generic;
using System.Linq;
using DBAccess.Context;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.LocationService.Infrastructure.Dal
{
    /// <summary>
    /// The inserts, updates and deletes queued by the stores of one DalFactory; Commit writes them
    /// in one transaction, in the order they were queued.
    /// </summary>
    public class DalUnitOfWork : IUnitOfWork
    {
        readonly List<Func<DataRaldatroVMSDataContext, int>> pending = new List<Func<DataRaldatroVMSDataContext, int>>();

        public void Enqueue(Func<DataRaldatroVMSDataContext, int> change)
        {
            lock (pending)
                pending.Add(change);
        }

        /// <summary>Writes the queued changes; returns how many rows they wrote.</summary>
        public int Commit()
        {
            Func<DataRaldatroVMSDataContext, int>[] changes;
            lock (pending)
            {
                changes = pending.ToArray();
                pending.Clear();
            }
            if (changes.Length == 0)
                return 0;
            using (var db = new DataRaldatroVMSDataContext())
                return db.InTransaction(d => changes.Sum(change => change(d)));
        }
    }
}
