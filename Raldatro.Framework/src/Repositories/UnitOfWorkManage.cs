using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Raldatro.Framework.Infrastructure;

namespace Raldatro.Framework.Repositories
{
    /// <summary>
    /// Holds one context per mapping (and per parameter, for split mappings) and commits the
    /// changes queued on all of them together.
    /// </summary>
    public class UnitOfWorkManage : IUnitOfWork
    {
        private readonly Dictionary<string, RepositoryContext> contexts = new Dictionary<string, RepositoryContext>();

        public UnitOfWorkManage()
        {
            IsParallelCommit = true;
        }

        /// <summary>
        /// True: the contexts commit side by side; false: one after the other, in the order they
        /// were first asked for.
        /// </summary>
        public bool IsParallelCommit { get; set; }

        /// <summary>The context of mapping <typeparamref name="TContext"/>.</summary>
        public RepositoryContext Get<TContext>() where TContext : RepositoryContext, new()
        {
            return GetOrAdd(typeof(TContext).FullName, () => new TContext());
        }

        /// <summary>
        /// The context of mapping <typeparamref name="TContext"/> for this parameter (for
        /// example one table per day): one context per distinct parameter.
        /// </summary>
        public RepositoryContext Get<TContext, TParameter>(TParameter parameter) where TContext : MongoContext<TParameter>, new()
        {
            return GetOrAdd(typeof(TContext).FullName + "|" + Convert.ToString(parameter), () =>
            {
                var context = new TContext();
                context.Init(parameter);
                return context;
            });
        }

        private RepositoryContext GetOrAdd(string key, Func<RepositoryContext> create)
        {
            lock (contexts)
            {
                RepositoryContext context;
                if (!contexts.TryGetValue(key, out context))
                {
                    context = create();
                    contexts.Add(key, context);
                }
                return context;
            }
        }

        public int Commit()
        {
            RepositoryContext[] all;
            lock (contexts)
                all = contexts.Values.ToArray();
            if (!IsParallelCommit)
                return all.Sum(c => c.Commit());
            int count = 0;
            try
            {
                Parallel.ForEach(all, c =>
                {
                    int n = c.Commit();
                    System.Threading.Interlocked.Add(ref count, n);
                });
            }
            catch (AggregateException e)
            {
                // The first failure is thrown as itself, as a commit one after the other would.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerExceptions[0]).Throw();
            }
            return count;
        }
    }
}
