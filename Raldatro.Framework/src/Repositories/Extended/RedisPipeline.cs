using ServiceStack.Redis.Pipeline;

namespace Raldatro.Framework.Repositories.Extended
{
    /// <summary>
    /// Commands queued on <see cref="Pipeline"/> for the Redis server of a connection name; they
    /// are sent, in order, by Commit.
    /// </summary>
    public class RedisPipeline
    {
        public RedisPipeline(string connectionName)
        {
            Pipeline = RedisConnection.GetClient(connectionName).CreatePipeline();
        }

        public IRedisPipeline Pipeline { get; private set; }

        public void Commit()
        {
            Pipeline.Flush();
        }
    }
}
