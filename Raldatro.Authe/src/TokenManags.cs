using System;
using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;

namespace Raldatro.Authe
{
    /// <summary>
    /// 登录会话令牌(mds)：登录时发放，每次请求校验，退出时收回
    /// </summary>
    public static class TokenManags
    {
        /// <summary>
        /// Gives the session a new token (its mds) and stores it under that token.
        /// </summary>
        public static bool Insert(LogingSession session)
        {
            if (session == null)
                return false;
            session.mds = Guid.NewGuid().ToString("N");
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            factory.CreateLogingSession().Insert(session);
            return factory.GetUnitOfWork().Commit() > 0;
        }

        /// <summary>
        /// The session that holds this token, or null when the token is empty or unknown.
        /// </summary>
        public static LogingSession Get(string mds)
        {
            if (string.IsNullOrEmpty(mds))
                return null;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            return factory.CreateLogingSession().Load(mds);
        }

        /// <summary>
        /// Withdraws the token; its session is gone for every later request.
        /// </summary>
        public static void Delete(string mds)
        {
            var session = Get(mds);
            if (session == null)
                return;
            var factory = ServiceLocator.Instance.GetService<IRepositoryFactory>();
            factory.CreateLogingSession().Delete(session);
            factory.GetUnitOfWork().Commit();
        }
    }
}
