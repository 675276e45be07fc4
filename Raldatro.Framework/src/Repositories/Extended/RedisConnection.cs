using System.Configuration;
using ServiceStack.Redis;

namespace Raldatro.Framework.Repositories.Extended
{
    /// <summary>
    /// Finds the Redis server of a connection name. The code names its Redis stores by logical
    /// names (for example "Raldatro.TemporaryStore"); each may have its own connection string (or
    /// app setting) of that name, else the one named "Redis", else 127.0.0.1:6379.
    /// </summary>
    public static class RedisConnection
    {
        public const string DefaultName = "Redis";
        public const string DefaultServer = "127.0.0.1:6379";

        public static string GetServer(string connectionName)
        {
            return Setting(connectionName) ?? Setting(DefaultName) ?? DefaultServer;
        }

        /// <summary>A client of the server that <paramref name="connectionName"/> names.</summary>
        public static IRedisClient GetClient(string connectionName)
        {
            return new RedisClient(GetServer(connectionName));
        }

        private static string Setting(string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            var setting = ConfigurationManager.ConnectionStrings[name];
            var value = setting != null ? setting.ConnectionString : ConfigurationManager.AppSettings[name];
            return string.IsNullOrEmpty(value) ? null : value;
        }
    }
}
