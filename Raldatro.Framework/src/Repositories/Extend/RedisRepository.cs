using System;

namespace Raldatro.Framework.Repositories.Extend
{
    /// <summary>
    /// A Redis store whose entries can also be written with a lifetime (Set).
    /// </summary>
    public class RedisRepository<TEntity, TId> : Raldatro.Framework.Repositories.RedisRepository<TEntity, TId>, Raldatro.Framework.Infrastructure.Extend.IRepositoryLoad<TEntity, TId>
    {
        public RedisRepository(RedisContext context)
            : base(context)
        {
        }

        public void Set(TEntity entity, TimeSpan expire)
        {
            Context.Enqueue(() => { Write(entity, expire); return 1; });
        }
    }
}
