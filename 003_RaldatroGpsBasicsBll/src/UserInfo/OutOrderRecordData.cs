using Raldatro.GpsModel;
using Raldatro.LocationService.Infrastructure;
using Raldatro.Framework.Repositories.Extended;
using ServiceStack.Redis.Pipeline;

namespace Raldatro.GpsBasicsBll.UserInfo
{
    public class OutOrderRecordData
    {
        /// <summary>
        /// 链接配置ID
        /// </summary>
        string ConnectionString
        {
            get
            {
                return "Raldatro.Equipment.Motion";
            }
        }

        /// <summary>
        /// 表ID
        ///
        /// </summary>
        string HashId { get; set; } = "Order.R";
        public void Insert(OutOrderRecord record)
        {
            string data = record.ToJson();
            var redis = new RedisPipeline(ConnectionString);
            redis.Pipeline.QueueCommand(client =>
            {
                client.SetEntryInHash(HashId, record.Macid, data);
            });
            redis.Commit();
        }



        public OutOrderRecord Get(string macid)
        {
            OutOrderRecord record = null;
            var redis = new RedisPipeline(ConnectionString);
            redis.Pipeline.QueueCommand(client =>
           {
               string strValue = client.GetValueFromHash(HashId, macid);
               return strValue;
           }, d =>
           {
               if (string.IsNullOrEmpty(d))
               {
                   return;
               }
               record = d.ToObject<OutOrderRecord>();
           });
            redis.Commit();
            return record;
        }


    }
}
