/*
 * Registers Message keyed by Guid Id at construction, with no indexes or table name set.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.SIM;
using System;

namespace Raldatro.LocationService.Repositories.SIM
{
    class MessageMapping : MongoContext
    {
        public MessageMapping()
        {
            //短信流量表
            this.Add<Message, Guid>(o => o.Id);
        }
    }
}
