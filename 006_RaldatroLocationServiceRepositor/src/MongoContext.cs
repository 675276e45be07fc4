/*
 * Declares three document-store mappings. Each is a MongoContext subclass that calls Add with a
 * key selector and then chains SetIndex or SetTableName on the result. RiskManagementReportMapping
 * and WechatMapping do all their registration in their constructors and never call SetTableName.
 * TracksMapping splits its work: GpsInfo_DayIndex is registered at construction, while GpsTracks
 * is registered in the OnInitBefore override, where the IGetTableName argument sets its table
 * name.
 */
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.RiskDeviceSeparation;
using Raldatro.GpsModel.RiskPledgePoin;
using Raldatro.GpsModel.RiskResidence;
using Raldatro.GpsModel.Tracks;
using Raldatro.GpsModel.WeiXin;
using System;
using Raldatro.GpsModel.Enclosure;
using Raldatro.GpsModel.Warn;
using Raldatro.GpsModel.SIM;
using Raldatro.GpsModel.Route;
using Raldatro.GpsModel.Reports;
using Raldatro.GpsModel.ReportsState;
using Raldatro.Framework.Data;
using Raldatro.GpsModel.Info;
namespace Raldatro.LocationService.Repositories
{
    /// <summary>
    /// 风险报警排班
    /// </summary>
    class RiskManagementReportMapping : MongoContext
    {
        /// <summary>
        /// Each of the three alert report types is keyed by a Guid Id and indexed on UserIdList and
        /// AlertTime, and GpsPledgeReport also gets a PledgeName index.
        /// </summary>
        public RiskManagementReportMapping()
        {
            //设备分离排班
            this.Add<GpsDeviceSeparationReport, Guid>(row => row.Id)
                .SetIndex(row => row.UserIdList)
                .SetIndex(row => row.AlertTime); //报警时间索引

            //密集触点排班
            this.Add<GpsPledgeReport, Guid>(row => row.Id)
                .SetIndex(row => row.UserIdList)
                .SetIndex(row => row.PledgeName)
                .SetIndex(row => row.AlertTime); //报警时间索引

            //定点滞留排班
            this.Add<GpsResidenceReport, Guid>(row => row.Id)
                .SetIndex(row => row.UserIdList)
                .SetIndex(row => row.AlertTime); //报警时间索引
        }
    }


    class TracksMapping : MongoContext<IGetTableName>
    {
        public TracksMapping()
        {
            this.Add<GpsInfo_DayIndex, string>(row => row.Id)
                .SetIndex(row => row.Month)//月
                .SetIndex(row => row.Macid);//DeviceID
        }

        /// <summary>
        /// GpsTracks needs the caller's IGetTableName, which the constructor does not have, so it
        /// is registered here; its Macid and GpsTime indexes are chained after SetTableName on the
        /// same registration.
        /// </summary>
        protected override void OnInitBefore(IGetTableName parameter)
        {
            //轨迹
            this.Add<GpsTracks, Guid>(row => row.Id)
                .SetTableName(parameter) //修改表名
                .SetIndex(row => row.Macid)//DeviceID
                .SetIndex(row => row.GpsTime);//GPS时间
        }
    }
    class WechatMapping : MongoContext
    {
        public WechatMapping()
        {
            this.Add<GpsWeiXingAccount, string>(row => row.Id)
                .SetIndex(row => row.UserId); //租客ID
            this.Add<PickSomebodyUpShare, Guid>(row => row.Id)
                .SetIndex(row => row.Macid); //设备
            this.Add<WeiXinTokenInfo, string>(row => row.Id);

            this.Add<WechatLocationShare, Guid>(o => o.Id)
                .SetIndex(o => o.AddTime)
                .SetIndex(o => o.Macid);
        }
    }
}
