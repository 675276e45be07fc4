/*
 * Assembles a 4S customer's vehicle record from three sources and lists partner companies.
 * GetUser4SInfo reads the gpsuser4s row by id. It then uses that row's macid to load the vehicle
 * through GpsUserBll and the service configuration through GpsUserServerConfigBll, and merges all
 * three into one GetUser4sInfoDto. SecondGetUser4SInfo returns id and name pairs for the
 * s4OtherCompany records whose classify is 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Raldatro.LocationService.Dtos.User4Sinfo;
using Raldatro.LocationService.Infrastructure;
using DBAccess.Entity;
using Raldatro.GpsBasicsBll.UserInfo;

namespace Raldatro.GpsBasicsBll.User4Sinfo
{
    [Obsolete("使用SQL", false)]
    public class GetUser4sInfoBll
    {
        /// <summary>
        /// 通过4Sid获取车辆信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public GetUser4sInfoDto GetUser4SInfo(int id)
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var s4Dal = dalFactory.CreateDal<gpsuser4s>();

            var gpsuser = new GpsUserBll();

            // Single throws when no row or more than one row has this id, so an unknown id ends in
            // an exception rather than a null result.
            var s4Data = s4Dal.Query().Single(o => o.id == id);
            // The macid from the 4S row is the key that links it to both the vehicle record and
            // the service configuration below.
            var gpsuserdata = gpsuser.LoadByMacid(s4Data.macid);

            var gpsServiceConfig = ServiceLocator.Instance.GetService<IRepositoryFactory>().CreateGpsUserServerConfig();
            var configDetails = new GpsUserServerConfigBll().LoadOrAdd(s4Data.macid);


            // Both times pass through GetDateTime and are then turned into text with the
            // parameterless ToString, so the DTO carries them as strings.
            string insuranceTime = configDetails.ServiceInfo.InsuranceTime.GetDateTime().ToString();//保险 jqxsyrq
            string limitedTime = configDetails.ServiceInfo.LimitedTime.GetDateTime().ToString();//年审 nsyxrq


            // Nullable columns are flattened to defaults: score, clevel, brand, mantanceDefineId
            // and insurerId become 0, smsNoticeMantance becomes false, and a missing purchase date
            // becomes 1 January 1990.
            GetUser4sInfoDto data = new GetUser4sInfoDto
            {
                id = s4Data.id,
                macid = s4Data.macid,
                carColour = s4Data.carColour,
                linkman = s4Data.linkman,
                linktel = s4Data.linktel,
                UID = configDetails.ServiceInfo.FrameNumber,
                score = s4Data.score ?? 0,
                purchaseDate = s4Data.PurchaseDate ?? new DateTime(1990, 1, 1),
                clevel = s4Data.clevel ?? 0,
                stel = s4Data.stel,
                ctel = s4Data.ctel,
                email = s4Data.email,
                policyNumber = s4Data.policyNumber, //保险单号
                hawbNumber = s4Data.hawbNumber, //提单号
                insuranceDate = insuranceTime,  //保险日期
                annualAuditDate = limitedTime,  //年审日期
                engineNumber = configDetails.ServiceInfo.EngineNumber, //发动机编号
                smsNoticeMantance = s4Data.smsNoticeMantance ?? false,
                brand = s4Data.brand ?? 0,
                mantanceDefineId=s4Data.mantanceDefineId ?? 0,
                insurerId = s4Data.insurerId ?? 0,
                platenumber = gpsuserdata.platenumber,
                sim = gpsuserdata.sim
            };
            return data;
        }

        public List<String[]> SecondGetUser4SInfo()
        {
            var dalFactory = ServiceLocator.Instance.GetService<IDalFactory>();
            var s4Dal = dalFactory.CreateDal<s4OtherCompany>();
            // The filter is not materialized here; the query runs when the loop below enumerates
            // it.
            var s4Data = s4Dal.Query().Where(o => o.classify == 1);
            var DataSet = new List<String[]>();
            foreach (var data in s4Data)
            {
                // Each entry is a two-slot array [id, comp_name], unlike the three-slot picker
                // rows.
                DataSet.Add(new string[] { data.id.ToString(), data.comp_name });
            }
            var info = DataSet;
            return info;
        }
    }
}
