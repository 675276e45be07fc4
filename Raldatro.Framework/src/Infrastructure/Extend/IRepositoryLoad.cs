using System;

namespace Raldatro.Framework.Infrastructure.Extend
{
    /// <summary>
    /// A keyed store whose entries can also be written with a lifetime.
    /// </summary>
    public interface IRepositoryLoad<TEntity, TId> : Raldatro.Framework.Infrastructure.IRepositoryLoad<TEntity, TId>
    {
        /// <summary>Writes the entity at Commit, as it is then; it expires <paramref name="expire"/> after that.</summary>
        void Set(TEntity entity, TimeSpan expire);
    }
}
