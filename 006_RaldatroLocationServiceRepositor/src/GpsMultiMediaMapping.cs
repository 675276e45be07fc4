/*
 * Registers the voice, picture and video lists, app-to-device communication records and news
 * records, each keyed by Guid Id, mostly with indexes on the device id and add time.
 */
using Raldatro.GpsModel.MultiMedia;
using Raldatro.Framework.Repositories;
using System;
using Raldatro.Framework.Data;

namespace Raldatro.LocationService.Repositories
{
    class GpsMultiMediaMapping : MongoContext<IGetTableName>
    {
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //图像多媒体和语音多媒体分成2个表
            this.Add<GpsVoiceList, Guid>(row => row.Id)
                .SetTableName(parameter)
                .SetIndex(row => row.Macid)
                .SetIndex(row => row.Addtime);

            // Only GpsVoiceList takes its table name from the parameter; the picture, video,
            // communication and news types are registered without SetTableName, so the parameter
            // does not apply to them.
            this.Add<GpsPicList, Guid>(row => row.Id)
                .SetIndex(row => row.Macid)
                .SetIndex(row => row.Addtime);

            this.Add<GpsVideoList, Guid>(row => row.Id)
                .SetIndex(row => row.Macid)
                .SetIndex(row => row.Addtime);

            this.Add<AppAndEquipmentCommunication, Guid>(row => row.Id)
                .SetIndex(row => row.Addtime);

            // NewsList indexes MacId and passes false as the leading argument when indexing
            // Addtime, unlike the single-argument SetIndex calls above.
            this.Add<NewsList, Guid>(row => row.Id)
                .SetIndex(row => row.MacId)
                .SetIndex(false, row => row.Addtime);
        }
    }
}
