/*
 * Registers QRCodeInfo, MessageInfo, QRCodeModels and GiftReport records in a Mongo-backed
 * context; only QRCodeInfo and GiftReport declare secondary indexes.
 */
using System;
using System.Linq.Expressions;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.DraveNex;

namespace Raldatro.LocationService.Repositories
{
    class QRCodeInfoMapping : MongoContext
    {
        public QRCodeInfoMapping()
        {
            // QRCodeId is declared unique, while UserId and OldParentId get plain indexes for
            // lookups by owner and previous parent.
            this.Add<QRCodeInfo, Guid>(c => c.Id)
                .SetIndex(row => row.UserId)
                .SetUnique(o => o.QRCodeId)
                .SetIndex(o => o.OldParentId);
            this.Add<MessageInfo, Guid>(c => c.Id);
            this.Add<QRCodeModels, string>(c => c.Id);
            // GiftReport is indexed on UserIdList and AddTime.
            this.Add<GiftReport, Guid>(c => c.Id)
                .SetIndex(row => row.UserIdList)
                .SetIndex(o => o.AddTime);
        }
    }
}
