/*
 * Keeps a queue of macid strings in one Redis list whose key equals the connection name. Enqueue
 * prepends one id, or a batch in a single commit. TryDequeue takes one item through
 * PopItemFromList and reports whether a non-empty id came back.
 */
using Raldatro.Framework.Log;
using Raldatro.Framework.Repositories;
using Raldatro.Framework.Repositories.Extended;
using Raldatro.GpsModel;

namespace Raldatro.GpsBasicsBll.Optimization
{
    /// <summary>
    /// 设备待删除队列类
    /// </summary>
    public class EquipmentDeleteQueue
    {
        static readonly string connectionName = "Raldatro.EquipmentDeleteQueue";

        string GetKey()
        {
            return connectionName;
        }

        /// <summary>
        /// 入队列
        /// </summary>
        /// <param name="macid"></param>
        public void Enqueue(string macid)
        {
            var redisPipe = new RedisPipeline(connectionName);
            redisPipe.Pipeline.QueueCommand(client => client.PrependItemToList(GetKey(), macid));
            redisPipe.Commit();
        }

        /// <summary>
        /// 入队列 批量
        /// </summary>
        /// <param name="macids"></param>
        public void Enqueue(string[] macids)
        {
            // All pushes share one pipeline and one Commit, and an empty array queues nothing.
            // Each lambda captures its own macid copy.
            var redisPipe = new RedisPipeline(connectionName);
            foreach (var id in macids)
            {
                var macid = id;
                redisPipe.Pipeline.QueueCommand(client => client.PrependItemToList(GetKey(), macid));
            }
            redisPipe.Commit();
        }

        /// <summary>
        /// 出队列
        /// </summary>
        /// <param name="macid"></param>
        /// <returns></returns>
        public bool TryDequeue(out string macid)
        {
            // Returns false, with macid empty or null, when nothing is popped. An empty string
            // that was enqueued also reads as false.
            string result = string.Empty;
            var redisPipe = new RedisPipeline(connectionName);
            redisPipe.Pipeline.QueueCommand(client => client.PopItemFromList(GetKey()), value => result = value);
            redisPipe.Commit();
            macid = result;
            return !string.IsNullOrEmpty(macid);
        }
    }
}
