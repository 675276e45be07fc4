// Stand-in for the ServiceStack Redis pipeline (ServiceStack.Redis.Pipeline.IRedisPipeline):
// only the members that the code calls. Queued commands run in order on Flush.
using System;
using System.Collections.Generic;

namespace ServiceStack.Redis.Pipeline
{
    public interface IRedisPipeline : IDisposable
    {
        void QueueCommand(Action<IRedisClient> command);
        void QueueCommand(Func<IRedisClient, string> command, Action<string> onSuccess);
        void QueueCommand(Func<IRedisClient, long> command, Action<long> onSuccess);
        void QueueCommand(Func<IRedisClient, List<string>> command, Action<List<string>> onSuccess);
        /// <summary>Runs the queued commands in order, each result handed to its callback.</summary>
        void Flush();
    }

    internal class QueuedPipeline : IRedisPipeline
    {
        private readonly IRedisClient client;
        private readonly List<Action> commands = new List<Action>();

        public QueuedPipeline(IRedisClient client)
        {
            this.client = client;
        }

        public void QueueCommand(Action<IRedisClient> command)
        {
            commands.Add(() => command(client));
        }

        public void QueueCommand(Func<IRedisClient, string> command, Action<string> onSuccess)
        {
            Queue(command, onSuccess);
        }

        public void QueueCommand(Func<IRedisClient, long> command, Action<long> onSuccess)
        {
            Queue(command, onSuccess);
        }

        public void QueueCommand(Func<IRedisClient, List<string>> command, Action<List<string>> onSuccess)
        {
            Queue(command, onSuccess);
        }

        private void Queue<T>(Func<IRedisClient, T> command, Action<T> onSuccess)
        {
            commands.Add(() =>
            {
                var result = command(client);
                if (onSuccess != null)
                    onSuccess(result);
            });
        }

        public void Flush()
        {
            var queued = commands.ToArray();
            commands.Clear();
            foreach (var command in queued)
                command();
        }

        public void Dispose()
        {
            commands.Clear();
        }
    }
}
