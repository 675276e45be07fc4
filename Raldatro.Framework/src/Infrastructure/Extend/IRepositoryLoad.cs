using System;

namespace Raldatro.Framework.Infrastructure.Extend
{
    /// <summary>
    /// A keyed store whose entries can also be written at once with a lifetime.
    /// </summary>
    public interface IRepositoryLoad<TEntity, TId> : Raldatro.Framework.Infrastructure.IRepositoryLoad<TEntity, TId>
    {
        /// <summary>Writes the entity now (not at Commit); it expires after <paramref name="expire"/>.</summary>
        void Set(TEntity entity, TimeSpan expire);
    }
}
