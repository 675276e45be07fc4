/*
 * Saves one outgoing notice record per distinct device in a comma-separated device list, and
 * stamps the matching user row with the send time for the notice type. Devices and phones are
 * paired by position. Duplicate devices are removed while keeping that pairing. All inserts and
 * updates are requested before a single unit-of-work commit, whose affected-row count decides the
 * result.
 */
using System;
using System.Linq;
using Raldatro.Framework.Infrastructure;
using Raldatro.LocationService.Dtos.GpsUser4SDtos;
using Raldatro.LocationService.Infrastructure;
using Raldatro.LocationService.Repositories;
using Raldatro.Framework.Repositories;
using Raldatro.GpsModel.User4s;
namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    public class AddInfoSendBll
    {
        /// <summary>
        ///  消息下发保存
        /// </summary>
        public bool AddInfoSend(AddInfoSendDto dto)
        {
            // Both data-access objects come from one factory, and the commit at the end is taken
            // from that same factory.
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var dalgpsMassesInfo = dalFactory.CreateDal<DBAccess.Entity.gpsMassesInfo>();
            var dalgpsuser4s = dalFactory.CreateDal<DBAccess.Entity.gpsuser4s>();

            // macid and linktel are comma lists matched by position, so the phone at index i goes
            // with the device at index i after repeated devices are removed together with their phones.
            string[] macidAry = dto.macid.Split(',');
            string[] phoneAry = dto.linktel.Split(',');

            // Keeps an index only where the device occurs for the first time. For macid "A,B,A",
            // IndexOf returns 0, 1, 0, so keep is [0,1] and the phone at index 2 is dropped with
            // the repeated device.
            int[] keep = Enumerable.Range(0, macidAry.Length).Where(k => Array.IndexOf(macidAry, macidAry[k]) == k).ToArray();


            //去除数组中重复的数据
            phoneAry = keep.Select(k => phoneAry[k]).ToArray();
            macidAry = keep.Select(k => macidAry[k]).ToArray();

            for (int i = 0; i < macidAry.Length; i++)
            {
                var gpsms = new DBAccess.Entity.gpsMassesInfo();
                gpsms.SortID = dto.custId;
                gpsms.title = dto.title;
                gpsms.context = dto.context;
                gpsms.sendTime = DateTime.UtcNow;
                gpsms.macid = macidAry[i];
                gpsms.phone = phoneAry[i];
                gpsms.states = 0;
                gpsms.sendCount = 0;
                // Every record starts unsent with a zero send count, and it stores the notice type
                // as text.
                gpsms.infoType = dto.noticeType.ToString();
                gpsms.sync = 1;
                gpsms.isWeChatPush = 0;
                gpsms.isAppPush = 0;
                dalgpsMassesInfo.Insert(gpsms);

                // Single throws unless exactly one user row has this device id.
                var sms = dalgpsuser4s.Query().Single(o => o.macid == macidAry[i]);
                // A noticeType other than 1, 2 or 3 still inserts the record and updates the user
                // row, but sets no date.
                if (dto.noticeType == 1)
                {
                    sms.noticeDate1 = DateTime.UtcNow;
                }
                else if (dto.noticeType == 2)
                {
                    sms.noticeDate2 = DateTime.UtcNow;
                }
                else if (dto.noticeType == 3)
                {
                    sms.noticeDate3 = DateTime.UtcNow;
                }
                dalgpsuser4s.Update(sms);
            }
            int count = dalFactory.GetUnitOfWork().Commit();
            // Returns false when the commit reports zero affected rows.
            if (count > 0) return true;
            return false;
        }
    }
}
